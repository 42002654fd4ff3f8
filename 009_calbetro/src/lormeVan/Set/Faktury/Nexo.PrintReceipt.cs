/*
 * Fiscalizes a sales document on an external device if one is given, then exports a printout of
 * the document as PDF bytes if a print name is given. Fiscalization is started through the
 * fiscalization service. PrintReceipt then polls an entry in the shared isFiscal list, matched by
 * device id and document id. Three event handlers update that entry as the device reports that
 * fiscalization started, finished or was blocked. For the export, the method picks a template,
 * writes the PDF to the temp folder, reads it into the result and deletes the file.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Moria.Urzadzenia;
using InsERT.Moria.Urzadzenia.Core;
using InsERT.Moria.Wydruki;
using InsERT.Moria.Wydruki.Enums;
using InsERT.Mox.ObiektyBiznesowe;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace lormeVan.Set.Faktury
{
    partial class Nexo : IFaktura
    {
        /// <summary>
        /// The result reflects the last stage that ran: a successful or failed export overwrites
        /// the Result and Msg set by the fiscal stage. An exception in either stage replaces the
        /// whole result.
        /// </summary>
        public Message PrintReceipt(ReceiptPrintInput input)
        {
            Message msg = new Message() { Result = false, Msg = string.Empty };

            try
            {
                // A printer id of zero or less skips fiscalization but still returns Result true,
                // and the method goes on to the print stage.
                if (input.Printer > 0)
                {
                    var uz = ((Uchwyt)Conn).PodajObiektTypu<IUrzadzeniaZewnetrzne>();
                    var fisk = ((Uchwyt)Conn).PodajObiektTypu<IFiskalizacjaDokumentu>();
                    var docSell = ((Uchwyt)Conn).PodajObiektTypu<IDokumentySprzedazy>();

                    Int32 idUrzadzenia = input.Printer;
                    if (input.DokId > 0 && idUrzadzenia > 0)
                    {
                        // The handlers are attached before Fiskalizuj is called, so events raised
                        // while it runs reach them.
                        fisk.ZakonczonoFiskalizacje += Fiskalizacja_ZakonczonoFiskalizacje;
                        fisk.RozpoczetoFiskalizacje += Fiskalizacja_RozpoczetoFiskalizacje;
                        fisk.ZablokowanoFiskalizacje += Fiskalizacja_FiskalizacjaZablokowana;

                        // The entry must exist before fiscalization starts, because the handlers
                        // and the polling loop both find it by device id and document id. If there
                        // are duplicates, the first match is the one used.
                        isFiscal.Add(new EndFiscal
                        {
                            DeviceId = idUrzadzenia,
                            DokumentId = input.DokId,
                            Status = false
                        });
                    
                        fisk.Fiskalizuj(input.DokId, idUrzadzenia);

                        Boolean endFiscal = false;
                        string _msg = string.Empty;

                        // The loop sleeps input.Time milliseconds between checks. It ends only
                        // once a handler sets Status true, on either completion or a block; the
                        // start event sets it back to false.
                        do
                        {
                            System.Threading.Thread.Sleep(input.Time);
                            var ef = isFiscal.Where(w => w.DeviceId == idUrzadzenia && w.DokumentId == input.DokId).FirstOrDefault();
                            endFiscal = ef.Status;
                            _msg = ef.Msg;
                        }
                        while (!endFiscal);
                        

                        // Result is true even when fiscalization was blocked; in that case the
                        // exception text or the device error comments arrive in Msg.
                        msg = new Message { Result = true, Msg = _msg, StackTrace = string.Empty };
                    }
                    else
                    {
                        msg = new Message { Result = false , Msg = "Brak numeru dokumentu lub urządzenia", StackTrace = string.Empty };
                    }
                }
                else
                {
                    msg = new Message { Result = true, Msg = "Brak drukarki", StackTrace = string.Empty };
                }

                // An empty print name, or "*", skips the export.
                if (!string.IsNullOrEmpty(input.PrintName) && input.PrintName != "*")
                {
                    string fileName = Path.GetTempPath();
                    // For example, DokId 42 gives wydruk_42.pdf in the temp folder. The user
                    // document name is then wydruk_42 and the export path is the folder, so the
                    // exported file is expected at filePath.
                    string name = string.Format("wydruk_{0}.pdf", input.DokId);
                    string filePath = Path.Combine(fileName, name);
                    var docSell = ((Uchwyt)Conn).PodajObiektTypu<IDokumentySprzedazy>();
                    var docPrint = new
                    {
                        dokument = docSell.Dane.Wszystkie().FirstOrDefault(d => d.Id == input.DokId),
                    };
                    if (docPrint.dokument != null)
                    {
                        var printDocument = ((Uchwyt)Conn).PodajObiektTypu<IWydruki>();
                        TypWzorcaWydruku typeWzor = TypWzorcaWydruku.DokumentSprzedazyOgolny;
                        // ReceiptType 1 selects the transport handover template type; any other
                        // value keeps the general sales document type.
                        if (input.ReceiptType == 1)
                            typeWzor = TypWzorcaWydruku.PrzekazanieTransportu;
                        using (var wydruk = printDocument.Utworz(typeWzor))
                        {
                            wydruk.ObiektDoWydruku = docPrint.dokument;
                            var wzorceDoWydruku = wydruk.ParametryDrukowania.DostepneWzorce.ToList();
                            if (input.WybranyWzorzec != null)
                            {

                                // Keeps the requested entries whose Type matches the Typ of an
                                // available template and collects their Typ values. The first
                                // available template whose Typ is in that list is then chosen.
                                var sWzroce = input.WybranyWzorzec
                                    .Where(w => wzorceDoWydruku.Select(s => s.Typ).ToList().Contains(w.Type)).Select(s => (Int32?)s.Typ).ToList();
                                var wzor = wzorceDoWydruku.Where(w => sWzroce.Contains((Int32?)w.Typ)).FirstOrDefault();
                                if (wzor != null)
                                {
                                    wydruk.ParametryDrukowania.WybranyWzorzec = wzor;
                                }
                                else
                                {
                                    // If no requested template matches, or none was requested, the
                                    // first available template is used; this is null when the list
                                    // is empty.
                                    wydruk.ParametryDrukowania.WybranyWzorzec = wzorceDoWydruku.FirstOrDefault();
                                }
                            }
                            else
                            {
                                wydruk.ParametryDrukowania.WybranyWzorzec = wzorceDoWydruku.FirstOrDefault();
                            }
                            wydruk.ParametryDrukowania.FormatEksportu = "PDF";
                            wydruk.ParametryDrukowania.NazwaDokumentuUzytkownika = Path.GetFileNameWithoutExtension(name);
                            wydruk.ParametryDrukowania.SciezkaEksportu = fileName;
                            wydruk.Eksport();

                            var bledy = wydruk.PobierzListeBledow();
                            // With no errors, the file bytes are returned and the file is removed.
                            // Otherwise the errors are joined one per line with Result false.
                            if (bledy.Count() == 0)
                            {
                                msg.Result = true;
                                msg.Msg = "Dokument pobrano";
                                msg.ContentFile = File.ReadAllBytes(filePath);

                                if (File.Exists(filePath))
                                    File.Delete(filePath);
                            }
                            else
                            {
                                msg.Result = false;
                                msg.Msg = string.Join(Environment.NewLine, bledy);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                msg = new Message { Result = false, Msg = ex.Message, StackTrace = ex.StackTrace };
            }
            return msg;
        }

        /// <summary>
        /// A blocked fiscalization counts as finished; the exception message becomes the result
        /// text.
        /// </summary>
        private void Fiskalizacja_FiskalizacjaZablokowana(object sender, InsERT.Moria.Urzadzenia.FiskalizacjaZablokowanaEventArgs e)
        {
            var ef = isFiscal.Where(w => w.DeviceId == e.IdUrzadzenia && w.DokumentId == e.IdDokumentu).FirstOrDefault();
            ef.Status = true;
            ef.Msg = e.Wyjatek.Message;
        }

        /// <summary>
        /// A started fiscalization keeps the polling loop waiting.
        /// </summary>
        private void Fiskalizacja_RozpoczetoFiskalizacje(object sender, InsERT.Moria.Urzadzenia.FiskalizacjaRozpoczetaEventArgs e)
        {
            var ef = isFiscal.Where(w => w.DeviceId == e.IdUrzadzenia && w.DokumentId == e.IdDokumentu).FirstOrDefault();
            ef.Status = false;
        }

        /// <summary>
        /// On completion, the base message is extended with each device error's general and
        /// detailed comment. These are appended with no separator between errors, and Status is set
        /// after the message is built.
        /// </summary>
        private void Fiskalizacja_ZakonczonoFiskalizacje(object sender, InsERT.Moria.Urzadzenia.FiskalizacjaZakonczonaEventArgs e)
        {          
            var ef = isFiscal.Where(w => w.DeviceId == e.IdUrzadzenia && w.DokumentId == e.IdDokumentu).FirstOrDefault();
            ef.Msg = "Fiskalizacja zakończona";
            if (e.Wynik != null && e.Wynik.Errors != null && e.Wynik.Errors.Count() > 0) 
            {
                foreach (var error in e.Wynik.Errors)
                {
                    ef.Msg += $"{error.GeneralComment} {error.DetailedComment}"; 
                }                
            }
            ef.Status = true;
        }
    }
}
