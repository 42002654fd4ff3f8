/*
 * Turns a sales document, sales correction or customer order into a PDF in the temp folder and
 * returns its bytes, and runs an external helper executable whose results come back as a JSON
 * file. PrintInvoice finds the document by id, picks a print template type from the input flags,
 * chooses a template, exports it, then reads the file back and deletes it. ProcessAll passes the
 * connection settings as command-line arguments, waits for the helper, and then loads messages
 * from a JSON file named after FileID. Both methods catch exceptions and report them as Message
 * objects instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using erp_api;
using lormeVan.Set.Connection;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using System.Transactions;
using InsERT.Moria.Wydruki;
using InsERT.Moria.Wydruki.Enums;
using Z.EntityFramework.Extensions;
using lormeVan.Set.Zamowienia;

namespace lormeVan.Set.Faktury
{
    partial class Nexo : IFaktura
    {
        /// <summary>
        /// On success, ContentFile holds the PDF bytes. On failure, Result is false and Msg gives
        /// the reason. An IdDokumentu of 0 counts as success with no file at all.
        /// </summary>
        public Message PrintInvoice(IvoicePrintInput input)
        {
            // Starts as a failure with an empty message, so any path that does not set the outcome
            // itself reports failure.
            var result = new Message() { Result = false, Msg = string.Empty };
            try
            {
                var tempDir = System.IO.Path.GetTempPath();
                // The export below is named after the document id, so id 42 is expected at
                // "<temp>42.pdf". This is the path read back after Eksport.
                var fileName = string.Format("{0}{1}", input.IdDokumentu, ".pdf");
                var fullPath = Path.Combine(tempDir, fileName);

                IDokumentySprzedazy ipurchaseInvoice = ((Uchwyt)Conn).PodajObiektTypu<IDokumentySprzedazy>();
                IKorektyDokumentowSprzedazy ipurchaseKorInvoice = ((Uchwyt)Conn).KorektyDokumentowSprzedazy();
                IZamowieniaOdKlientow iOrder = ((Uchwyt)Conn).PodajObiektTypu<IZamowieniaOdKlientow>();

                // Id 0 returns success with "Brak wydruku" and no ContentFile before any query
                // runs.
                if(input.IdDokumentu == 0)
                {
                    result.Result = true;
                    result.Msg = "Brak wydruku";

                    return result;
                }

                // Sales documents are searched first. Orders or corrections are checked only when
                // this finds nothing, and only one of them is tried: IsOrder takes precedence over
                // IsCorrectionDocument.
                InsERT.Moria.ModelDanych.Dokument dokument = ipurchaseInvoice.Dane.Wszystkie()
                  .Where(x => x.Id == input.IdDokumentu)
                  .FirstOrDefault();

                if(dokument == null && input.IsOrder == true)
                    dokument = iOrder.Dane.Wszystkie()
                  .Where(x => x.Id == input.IdDokumentu)
                  .FirstOrDefault();
                else if(dokument == null && input.IsCorrectionDocument == true)
                    dokument = ipurchaseKorInvoice.Dane.Pierwszy(x => x.Id == input.IdDokumentu);

                if (dokument != null)
                {
                    // For orders the template type is always the customer-order one. Otherwise
                    // IsDetal, compared against Detal values, picks the family, and
                    // IsCorrectionDocument picks the correction or plain variant within it. For
                    // example, (int)Detal.Retail with a correction gives
                    // SprzedazDetalicznaKorektaDokumentuSprzedazy.
                    var DOC_TYPE = TypWzorcaWydruku.SprzedazDokumentZakupu;

                    if (input.IsOrder == true)
                        DOC_TYPE = TypWzorcaWydruku.ZamowienieOdKlienta;
                    else
                    {
                        switch (input.IsDetal)
                        {
                            case (int)Detal.Retail:
                                DOC_TYPE = (input.IsCorrectionDocument) ? TypWzorcaWydruku.SprzedazDetalicznaKorektaDokumentuSprzedazy : TypWzorcaWydruku.SprzedazDetalicznaFakturaVAT;
                                break;
                            case (int)Detal.UProxy:
                                DOC_TYPE = (input.IsCorrectionDocument) ? TypWzorcaWydruku.WystawieniePaszportuNaLek_KorektaDokumentZakupu : TypWzorcaWydruku.WystawieniePaszportuNaLek_FakturaZakupu;
                                break;
                            case (int)Detal.NoDetal:
                                DOC_TYPE = (input.IsCorrectionDocument) ? TypWzorcaWydruku.WystawieniePaszportuNaLek_KorektaDokumentSprzedazy : TypWzorcaWydruku.WystawieniePaszportuNaLek_FakturaSprzedazy;
                                break;
                            default:
                                // Any IsDetal value that matches none of the three Detal cases
                                // lands here.
                                DOC_TYPE = (input.IsCorrectionDocument) ? TypWzorcaWydruku.SprzedazDokumentSprzedazyWKasie : TypWzorcaWydruku.SprzedazDokumentZakupu;
                                break;
                        }
                    }

                    // Corrections are printed from the object opened with Znajdz, using its Dane,
                    // rather than from the dokument entity found above. The using block disposes
                    // that object after printing.
                    if(input.IsCorrectionDocument)
                    {
                        using (IKorektaDokumentuSprzedazy poprInvoice = ipurchaseKorInvoice.Znajdz(ipurchaseKorInvoice.Dane.Pierwszy(x => x.Id == input.IdDokumentu)))
                        {
                            using (IWydruk iWydruk = ((Uchwyt)Conn).Wydruki().Utworz(DOC_TYPE))
                            {
                                iWydruk.ObiektDoWydruku = poprInvoice.Dane;

                                // Loaded into a list once so the selection below can search it
                                // several times.
                                List<InsERT.Moria.ModelDanych.WzorzecWydruku> ws = iWydruk.ParametryDrukowania.DostepneWzorce.ToList();

                                // Caller templates are filtered to entries whose
                                // KluczObiektuWydruku equals this document's key, and the first
                                // available template among them wins. Without a caller list, the
                                // template flagged Domyslny is preferred. Both paths fall back to
                                // the first available template, or to null when none exist.
                                if (input.WybranyWzorzec != null && input.WybranyWzorzec.Count > 0)
                                {
                                    var wybierz = input.WybranyWzorzec.Where(x => x.KluczObiektuWydruku == dokument.KluczIdentyfikacyjny).Select(x => x.Wzorzec).ToList();
                                    InsERT.Moria.ModelDanych.WzorzecWydruku selectedPattern = ws.Where(x => wybierz.Contains(x.Wzorzec)).FirstOrDefault();
                                    if (selectedPattern != null)
                                    {
                                        iWydruk.ParametryDrukowania.WybranyWzorzec = selectedPattern;
                                    }
                                    else
                                    {
                                        iWydruk.ParametryDrukowania.WybranyWzorzec = ws.FirstOrDefault();
                                    }
                                }
                                else
                                {
                                    InsERT.Moria.ModelDanych.WzorzecWydruku selectedPattern = ws.Where(a => a.Domyslny == true).FirstOrDefault();
                                    if (selectedPattern != null)
                                    {
                                        iWydruk.ParametryDrukowania.WybranyWzorzec = selectedPattern;
                                    }
                                    else
                                    {
                                        iWydruk.ParametryDrukowania.WybranyWzorzec = ws.FirstOrDefault();
                                    }
                                }

                                // PDF export goes to the temp directory under the document id,
                                // which has to line up with fullPath computed at the start.
                                iWydruk.ParametryDrukowania.FormatEksportu = InsERT.Mox.BibliotekaKlas.Formaty.PDF;
                                iWydruk.ParametryDrukowania.NazwaDokumentuUzytkownika = input.IdDokumentu.ToString();
                                iWydruk.ParametryDrukowania.SciezkaEksportu = tempDir;
                                iWydruk.Eksport();
                                var errorList = iWydruk.PobierzListeBledow();
                                // Success is judged only by an empty error list. The file is then
                                // read into memory and deleted, so the temp folder does not keep
                                // the exported copy.
                                if (errorList.Count() == 0)
                                {
                                    result.Result = true;
                                    result.Msg = "Wydruk prawidłowo zakończony";
                                    result.ContentFile = File.ReadAllBytes(fullPath);

                                    if (File.Exists(fullPath))
                                    {
                                        File.Delete(fullPath);
                                    }
                                }
                                else
                                {
                                    result.Result = false;
                                    // Errors are joined with spaces into Msg, and no file is read
                                    // or deleted on this path.
                                    result.Msg = String.Join(" ", errorList);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-correction path: the found entity itself is the print object, and
                        // the print service here comes from PodajObiektTypu<IWydruki>.
                        using (IWydruk iWydruk = ((Uchwyt)Conn).PodajObiektTypu<IWydruki>().Utworz(DOC_TYPE))
                        {
                            iWydruk.ObiektDoWydruku = dokument;

                            List<InsERT.Moria.ModelDanych.WzorzecWydruku> ws = iWydruk.ParametryDrukowania.DostepneWzorce.ToList();

                            // Same template choice as in the correction branch: matching caller
                            // template, else default, else the first available.
                            if (input.WybranyWzorzec != null && input.WybranyWzorzec.Count > 0)
                            {
                                var wybierz = input.WybranyWzorzec.Where(x => x.KluczObiektuWydruku == dokument.KluczIdentyfikacyjny).Select(x => x.Wzorzec).ToList();
                                InsERT.Moria.ModelDanych.WzorzecWydruku selectedPattern = ws.Where(x => wybierz.Contains(x.Wzorzec)).FirstOrDefault();
                                if (selectedPattern != null)
                                {
                                    iWydruk.ParametryDrukowania.WybranyWzorzec = selectedPattern;
                                }
                                else
                                {
                                    iWydruk.ParametryDrukowania.WybranyWzorzec = ws.FirstOrDefault();
                                }
                            }
                            else
                            {
                                InsERT.Moria.ModelDanych.WzorzecWydruku selectedPattern = ws.Where(a => a.Domyslny == true).FirstOrDefault();
                                if (selectedPattern != null)
                                {
                                    iWydruk.ParametryDrukowania.WybranyWzorzec = selectedPattern;
                                }
                                else
                                {
                                    iWydruk.ParametryDrukowania.WybranyWzorzec = ws.FirstOrDefault();
                                }
                            }

                            iWydruk.ParametryDrukowania.FormatEksportu = InsERT.Mox.BibliotekaKlas.Formaty.PDF;
                            iWydruk.ParametryDrukowania.NazwaDokumentuUzytkownika = input.IdDokumentu.ToString();
                            iWydruk.ParametryDrukowania.SciezkaEksportu = tempDir;
                            iWydruk.Eksport();
                            var errorList = iWydruk.PobierzListeBledow();
                            if (errorList.Count() == 0)
                            {
                                result.Result = true;
                                result.Msg = "Wydruk prawidłowo zakończony";
                                result.ContentFile = File.ReadAllBytes(fullPath);

                                if (File.Exists(fullPath))
                                {
                                    File.Delete(fullPath);
                                }
                            }
                            else
                            {
                                result.Result = false;
                                result.Msg = String.Join(" ", errorList);
                            }
                        }
                    }
                }
                else
                {
                    // Reached when no lookup found the document, including when the sales search
                    // failed and neither IsOrder nor IsCorrectionDocument was set.
                    result.Result = false;
                    result.Msg = "Nie znaleziono dokumentu o ID: " + input.IdDokumentu.ToString();
                }
            }
            catch (Exception e)
            {
                // Any exception, including a missing export file in ReadAllBytes, is reported with
                // this not-found text, the exception message and its stack trace.
                result.Result = false;
                result.StackTrace = e.StackTrace;
                result.Msg = string.Format("Nie znaleziono dokumentu o ID: {0}. Exception: {1}", input.IdDokumentu, e.Message);
            }

            return result;
        }

        /// <summary>
        /// Returns the messages the helper wrote to its JSON file, plus entries for any exceptions.
        /// The list is empty when the file does not exist.
        /// </summary>
        public List<Message> ProcessAll(string guid, string pathToFile, string typeDoc)
        {
            List<Message> result = new List<Message>();

            try
            {
                var args = new ProcessStartInfo();
                // The path is quoted so a PathDeploy containing spaces stays one file name.
                // PathDeploy is expected to end with a separator, since the subfolder is appended
                // directly.
                args.FileName = @"""" + string.Format(@"{0}NexoDLL\lormeVan_NexoDLL.exe", ConnectionInfo.PathDeploy) + @"""";

                // Arguments are positional: the auth flag and server, then the database, user
                // names and passwords in quotes, then FileID and typeDoc unquoted. A typeDoc
                // containing spaces would therefore split into several arguments.
                args.Arguments = string.Format(@"{0} {1} ""{2}"" ""{3}"" ""{4}"" ""{5}"" ""{6}"" {7} {8}", ConnectionInfo.IsWindowsAuthentication, ConnectionInfo.Server, ConnectionInfo.DatabaseName, ConnectionInfo.UserName, ConnectionInfo.Password, ConnectionInfo.AppUserName, ConnectionInfo.AppPassword, ConnectionInfo.FileID.ToString(), typeDoc);

                args.UseShellExecute = false;
                // Standard output is redirected and read asynchronously by BeginOutputReadLine. No
                // handler is attached, so the lines are read and dropped.
                args.RedirectStandardOutput = true;
                args.CreateNoWindow = true;
                args.WorkingDirectory = ConnectionInfo.PathDeploy;

                // 1,200,000 ms equals 20 minutes.
                var timeout = 1200000; // 20 min * 60000 ms

                using (var proc = Process.Start(args))
                {
                    proc.BeginOutputReadLine();
                    // If the helper is still running at the timeout, the wait returns and the code
                    // goes on to read the result file. Disposing proc releases the handle without
                    // ending the process.
                    proc.WaitForExit(timeout);
                }

                // The result file is pathToFile + FileID + ".json". For example, "C:\out\" and 17
                // give "C:\out\17.json", so pathToFile needs a trailing separator.
                var pathToProcess = string.Format(@"{0}{1}.json", pathToFile, (ConnectionInfo.FileID).ToString());

                if (System.IO.File.Exists(pathToProcess))
                {
                    try
                    {
                        // A file holding JSON null deserializes to null, which makes AddRange
                        // throw. That exception is caught just below like any parse error.
                        var fromFile = JsonConvert.DeserializeObject<List<Message>>(System.IO.File.ReadAllText(pathToProcess));
                        result.AddRange(fromFile);
                    }
                    catch (Exception e1)
                    {
                        // Read or parse failures are labelled as internal-process errors with Id
                        // 0, while failures to start or wait on the helper are labelled as
                        // external below.
                        result.Add(new Message() { Id = 0, Msg = "Błąd procesu wewnętrznego: " + e1.Message, StackTrace = e1.StackTrace });
                    }
                }

            }
            catch (Exception e)
            {
                result.Add(new Message() { Id = 0, Msg = "Błąd procesu zewnętrznego: " + e.Message, StackTrace = e.StackTrace });
            }

            return result;
        }

        /// <summary>
        /// Holds a document id, a device id, a status flag and a message that defaults to empty
        /// rather than null.
        /// </summary>
        public class EndFiscal
        {
            public int DokumentId { get; set; }
            public int DeviceId { get; set; }

            public bool Status { get; set; }

            public string Msg { get; set; } = string.Empty;
        }

        /// <summary>
        /// Ignores its input and returns a Message with Result true.
        /// </summary>
        public Message MakeKSeF(KSeFInput input)
        {
            return new Message() {Result = true };
        }
    }
}
