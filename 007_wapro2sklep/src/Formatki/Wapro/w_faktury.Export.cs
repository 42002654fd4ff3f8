/*
 * Exports receipt-type documents from the ERP to an online shop or by email, one document at a
 * time, on a BackgroundWorker thread. For each document it may first print a PDF through the
 * invoice printer. That printer shares the connection and transaction of the factory connection
 * opened at the start. Depending on the Webserwis value and the email flags, it then emails the
 * PDF, pushes a full order with lines through eFact.Export, or sends a receipt or invoice through
 * eFact.SetReceipt or SetInvoice and logs the sending in the wyslane table. Every document leaves
 * one entry in the report field and one in the printed report list. Errors on one document are
 * caught so the loop goes on, and a failure outside the loop ends up in errMsg and the event log.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using bralaVik.Cryptography;
using Telerik.WinControls;
using System.Data;
using System.Windows.Forms;
using lormeVan.Set.Faktury;
using System.ComponentModel;
using bralaVik.zam;
using System.Diagnostics;
using System.Collections.Generic;
using ixraLio.Eksport;
using wapro2sklep.model;
using statusy = wapro2sklep.model.statusy;
using System.Data.Linq.SqlClient;
using System.Windows.Forms.Integration;
using wapro2sklep.Formatki.Sklep;
using Telerik.WinControls.UI;
using ixraLio.ERP.raporty;
using ixraLio.ERP.raporty.faktury;

namespace wapro2sklep.Formatki.Wapro {
    public partial class w_faktury : RadForm {

        /// <summary>
        /// Called with the worker that runs it, so cancellation and progress go through bw. The
        /// progress total is lDocuments.Count, taken before the receipt filter below, so the
        /// counter can end below that total when the list holds other document types. The method
        /// returns nothing, and callers read the outcome from the report field and errMsg.
        /// </summary>
        public void Export(BackgroundWorker bw) {
            ixraLio.ERP.raporty.faktury.Raport rep = null;
            bralaVik.zam.Eksport.zamowienie eksport = null;
            DataTable dt = null;
            try {
                // A new list on each call, so results from an earlier run are dropped before any
                // document is handled. Both the success paths and the per-document catch append to
                // it, so it holds one ReportInvoice per document that reached the end of the loop
                // body.
                report = new List<ReportInvoice>();
                int licznik = lDocuments.Count;

                int licznik_aktualny = 1;
                // Read once before the loop and passed as DebugPrint to every PrintInvoice call,
                // so a settings change during a run has no effect until the next run.
                bool debuginvoice = uProdukty.DebugPrintInvoice;

                // The connection comes from the factory for this program id and is disposed when
                // the using block ends. Dane must be filled before Open, because Open works from
                // the settings id and config objects placed there.
                using (var iConn = lormeVan.Set.Fabryka.GetConn(IdProgramu)) {
                    iConn.Dane = new lormeVan.Set.Connection.Wejcie() {
                        AppConfig = new DbConfigParameters(),
                        DefaultConfig = new DbConfigParametersDefault(),
                        IdUstawienia = IdUstawienia
                    };
                    // When Open returns false the whole body is skipped. The report then stays
                    // empty and errMsg is not set, so a caller sees an empty run rather than an
                    // error.
                    if (iConn.Open(null)) {
                        rep = new ixraLio.ERP.raporty.faktury.Raport();

                        // Closed after the document loop ends, including when the loop is left
                        // early through cancellation.
                        SqlConnection connemo = Form1.GetConnemoDB(0);
                        // One exporter for the whole run. Its ErrMsg is read after each failed
                        // Export, SetReceipt or SetInvoice call, and ExportOrderId is read after a
                        // successful order export, so those values reflect the most recent call
                        // only.
                        ixraLio.Eksport.zamowienia eFact = new ixraLio.Eksport.zamowienia(IdProgramu.ToString(), IdUstawienia, uWebserwis, uProdukty, ConnStr, null);
                        // The printer takes the same Conn and Trans as iConn, so its reads run in
                        // the session that iConn opened rather than on a separate connection.
                        var faktura = lormeVan.Set.Fabryka.GetInvoice(IdProgramu);
                        faktura.Conn = iConn.Dane.Conn;
                        faktura.Trans = iConn.Dane.Trans;
                        faktura.Dane = new lormeVan.Set.Connection.Wejcie() {
                            AppConfig = new DbConfigParameters(),
                            DefaultConfig = new DbConfigParametersDefault(),
                            IdUstawienia = IdUstawienia
                        };

                        #region Ustawienia wydruku
                        // The stored credentials are held encrypted and are decrypted with
                        // CryptoDES before the printer gets them. The same configpar also supplies
                        // PDFPath and AppPath for every print call below.
                        var configpar = new DbConfigParameters();
                        faktura.ConnectionInfo = new lormeVan.Set.Zamowienia.ConnectionInfo() {
                            AppPassword = CryptoDES.Decrypt(configpar.AppPassword, "<DES_KEY>"),
                            AppUserName = CryptoDES.Decrypt(configpar.AppUserName, "<DES_KEY>"),
                            DatabaseName = configpar.DatabaseName,
                            IsWindowsAuthentication = configpar.IsWindowsAuthentication,
                            Password = CryptoDES.Decrypt(configpar.Password, "<DES_KEY>"),
                            Server = configpar.Server,
                            UserName = CryptoDES.Decrypt(configpar.UserName, "<DES_KEY>"),
                            Przekazano = true
                        };
                        // These shop and print settings are read once from uProdukty and reused
                        // for every document in the loop.
                        int statusPrzyjecia = uProdukty.StatusPrzyjecia;
                        object pracownik = uProdukty.Pracownik;
                        int powtorzenia = uProdukty.InvoiceSeries;
                        bool drukuj = uProdukty.AddInvoice;
                        List<WzorzecWydruku> wzory = sklep_invoice.GetWzorceWydrukow(IdUstawienia);
                        int wzor = uProdukty.UzytkownikId;
                        // A user id of zero is replaced with the fixed default 3000001 before it
                        // goes to the printer as IdUzytkownika.
                        if (wzor == 0) {
                            wzor = 3000001;
                        }
                        string zrodlo = string.Empty;
                        // When the default sales channel prints as "Empty", the label
                        // "Wapro2Sklep" is used instead. The value is used only as
                        // ZrodloDokumentuId of orders sent on the Presta path.
                        zrodlo = uProdukty.ExportDomyslnyKanalSprzedazy.ToString() != "Empty" ? uProdukty.ExportDomyslnyKanalSprzedazy.ToString() : "Wapro2Sklep";
                        #endregion

                        // The context is disposed after the loop. The statusy list is loaded once
                        // and used only to turn a status id into a readable name in the log text.
                        // Inside the loop the name statusy refers to this local list, not to the
                        // aliased type.
                        using (emow2s model = new emow2s(ConnStrEmo)) {
                            var exports = model.documents_export.Where(f => f.doce_Sklep == this.IdUstawienia).ToList();
                            List<statusy> statusy = model.statusy.Where(f => f.st_Sklep == this.IdUstawienia).ToList();
                            // Only documents whose type text contains "PARAGON", excluding exactly
                            // "PARAGON i FAKTURA VAT", are handled, in ascending dok_Id order. For
                            // example, ids 12, 5 and 9 of a matching type run as 5, 9, 12.
                            foreach (Documents _doc in System.Linq.Enumerable.OrderBy(lDocuments.Where(d => d.TypTekst != "PARAGON i FAKTURA VAT" && d.TypTekst.Contains("PARAGON")), d => d.dok_Id)) {
                                // Cancellation is checked once per document, before any work on
                                // it. A document already being printed or sent is always finished,
                                // and results gathered so far stay in report.
                                if (bw.CancellationPending) {
                                    break;
                                }
                                // The export row is looked up in the in-memory lDocExport list,
                                // not in the context. When none matches, de is null and only the
                                // type text decides whether a PDF is printed.
                                documents_export de = lDocExport.Where(d => d.doce_Id == _doc.dok_Id).FirstOrDefault();

                                // A fresh export record per document, starting as not sent and not
                                // received. It is added to rep.Zamowienia at the end whatever the
                                // outcome, so failures are listed too.
                                eksport = new bralaVik.zam.Eksport.zamowienie();
                                eksport.Identyfikator = _doc.dok_Id;
                                eksport.Adres_nazwa = string.IsNullOrEmpty(_doc.adrh_NazwaPelna) ? string.Empty : _doc.adrh_NazwaPelna;
                                eksport.Numer = _doc.dok_NrPelny.ToString();
                                eksport.Wyslano = false;
                                eksport.Odebrano = false;

                                // Defaults to "Brak Danych" with every flag false. These values
                                // survive only if no later step writes a message or result for
                                // this document.
                                var repInvoice = new ReportInvoice() {
                                    Id = _doc.dok_Id,
                                    Kontrahent = string.IsNullOrEmpty(_doc.adrh_NazwaPelna) ? string.Empty : _doc.adrh_NazwaPelna,
                                    Komunikat = "Brak Danych",
                                    Numer = _doc.dok_NrPelny,
                                    Send = false,
                                    SendEmail = false,
                                    Result = false
                                };

                                // Holds the WZ print template id. Zero means no WZ template was
                                // found, which later also turns off IsWZ on an invoice sent to the
                                // shop.
                                var repRaport = 0;
                                try {
                                    lormeVan.Set.Faktury.Message raportPdf = null;
                                    // A PDF is printed for the exact type "PARAGON", for any type
                                    // containing "REZERWACJA", or when the export row asks for
                                    // email or export. Any other document gets the synthetic
                                    // message in the else branch instead.
                                    if (_doc.TypTekst == "PARAGON" || _doc.TypTekst.Contains("REZERWACJA") || (de != null && (de.doce_Email == true || de.doce_Export == true))) {
                                        // For the Presta webservices with exact type "REZERWACJA",
                                        // printing is skipped entirely and raportPdf stays null.
                                        // Later checks on raportPdf != null then route the
                                        // document accordingly.
                                        if (!((Webserwis == "Presta" || Webserwis == "Presta1.6") && _doc.TypTekst == "REZERWACJA")) {
                                            int typDok = _doc.dok_Typ;
                                            // The template for this document type comes from the
                                            // first configured WzorzecWydruku with a matching
                                            // TypDokumentu, and only when its Wzorzec has a value.
                                            // For example, an entry for this type with a null
                                            // Wzorzec keeps uProdukty.WzorFaktur.
                                            List<WzorzecWydruku> wzoryTypu = wzory.Where(f => f.TypDokumentu == typDok).ToList();
                                            int wzorFaktury = uProdukty.WzorFaktur;
                                            if (wzoryTypu != null && wzoryTypu.Count > 0) {
                                                if (wzoryTypu.FirstOrDefault().Wzorzec.HasValue)
                                                    wzorFaktury = wzoryTypu.FirstOrDefault().Wzorzec.Value;
                                            }
                                            // The WZ template is matched on TypDokumentuWZ, not
                                            // TypDokumentu. No match, or a match with a null
                                            // Wzorzec, yields 0 through GetValueOrDefault.
                                            WzorzecWydruku wzorWZ = wzory.Where(f => f.TypDokumentuWZ == _doc.dok_Typ).ToList().FirstOrDefault();
                                            repRaport = (wzorWZ == null ? null : wzorWZ.Wzorzec).GetValueOrDefault();
                                            int idWZ = 0;
                                            string numerWZ = string.Empty;
                                            // The linked WZ id and number are passed only when a
                                            // WZ template exists. Otherwise the printer gets 0 and
                                            // an empty string.
                                            if (repRaport != 0) {
                                                idWZ = _doc.WZId;
                                                numerWZ = _doc.WZNumer;
                                            }
                                            // This is diagnostic output only, written when
                                            // ErrorLogCmd is on. It records which WZ template id
                                            // was chosen, 0 included.
                                            if (uProdukty.ErrorLogCmd) {
                                                evLog.WriteEntry(string.Format("Wzorzec wydruku WZ: {0}", repRaport), bralaVik.Helpers.New.EventType.Information);
                                            }
                                            // The returned message carries Result and Msg, the PDF
                                            // bytes in ContentFile, the WZ bytes in ContentWZ and
                                            // the temporary file path in OutPDFFile. All of these
                                            // are read further down. IsDetal is 2 for types
                                            // containing "PARAGON" and 0 otherwise.
                                            raportPdf = faktura.PrintInvoice(new lormeVan.Set.Faktury.IvoicePrintInput() {
                                                IdUstawienia = this.IdUstawienia,
                                                IdDokumentu = _doc.dok_Id,
                                                IsDetal = _doc.TypTekst.Contains("PARAGON") ? 2 : 0,
                                                InvoiceNumber = _doc.dok_NrPelny,
                                                PDFPath = configpar.PDFPath,
                                                AppPath = configpar.AppPath,
                                                IdRaportuWZ = repRaport,
                                                WZId = idWZ,
                                                NumerWZ = numerWZ,
                                                IdFirmy = IdFirma,
                                                IdMagazynu = uProdukty.InvoiceWarehouse,
                                                IdRaportu = wzorFaktury,
                                                IdUzytkownika = wzor,
                                                DebugPrint = debuginvoice,
                                                WindowsUserName = Environment.UserName
                                            });
                                        }
                                    } else {
                                        // For documents that are not printed, a synthetic message
                                        // with Result true and no ContentFile is made. The shop
                                        // paths below then treat the document as printed
                                        // successfully but with no PDF attached.
                                        raportPdf = new lormeVan.Set.Faktury.Message();
                                        raportPdf.Result = true;
                                    }

                                    // This is the email-only mode: when it matches, the document
                                    // is only emailed and no shop branch runs. SendEmail is
                                    // flagged on the report before the outcome is known.
                                    if ((SendOnlyEmail == true && _doc.TypTekst == "PARAGON i FAKTURA VAT") || (SendOnlyReceiptEmail == true && _doc.TypTekst.Contains("REZERWACJA"))) {
                                        repInvoice.SendEmail = true;
                                        // The email needs both a successful print and actual PDF
                                        // bytes. Otherwise the printer's message is recorded and
                                        // Odebrano stays false.
                                        if (raportPdf.Result && raportPdf.ContentFile != null) {
                                            eksport.Wyslano = true;
                                            string bad = string.Empty;
                                            // SendEmail reports failure through its return value
                                            // and puts the reason into bad by ref. On success,
                                            // ZmienEksport is called with false for this document,
                                            // as on every successful path in this method.
                                            if (!SendEmail(raportPdf.ContentFile, _doc.dok_NrPelny, _doc.dok_WartBrutto, _doc.dok_Waluta, _doc.kh_Email, ref bad)) {
                                                eksport.Odebrano = false;
                                                eksport.Msg = bad;
                                            } else {
                                                eksport.Odebrano = true;
                                                eksport.Msg = "Przesłano Dokument";
                                                repInvoice.Result = true;
                                                wapro2sklep.model.Method2Model.ZmienEksport(_doc.dok_Id, false, IdUstawienia, ConnStrEmo);
                                            }
                                        } else {
                                            eksport.Msg = raportPdf.Msg;
                                        }
                                        // This is copied here, but the same assignment after the
                                        // branches sets it again from eksport.Msg.
                                        repInvoice.Komunikat = eksport.Msg;
                                    } else {
                                        // This optional email is sent in addition to the shop
                                        // transfer below, not instead of it. Because doce_Email
                                        // true forces printing above, the bytes here come from
                                        // PrintInvoice unless printing was skipped, and that case
                                        // is excluded by the null check.
                                        if (de != null && de.doce_Email == true && raportPdf != null && raportPdf.Result) {
                                            eksport.Wyslano = true;
                                            List<string> zalacznikiTemp = new List<string>();
                                            var bad = string.Empty;
                                            if (!SendEmail(raportPdf.ContentFile, _doc.dok_NrPelny, _doc.dok_WartBrutto, _doc.dok_Waluta, _doc.kh_Email, ref bad)) {
                                                eksport.Odebrano = false;
                                                eksport.Msg = bad;
                                            } else {
                                                eksport.Odebrano = true;
                                                eksport.Msg = "Przesłano Dokument";
                                                repInvoice.Result = true;
                                                wapro2sklep.model.Method2Model.ZmienEksport(_doc.dok_Id, false, IdUstawienia, ConnStrEmo);
                                            }
                                        }

                                        // Send marks that the shop path was taken, even when none
                                        // of the webservice branches below matches this document.
                                        repInvoice.Send = true;

                                        #region Wysłanie do sklepu Presta
                                        // The Presta path builds a full order object with
                                        // addresses and lines and pushes it through eFact.Export,
                                        // instead of sending a receipt or invoice.
                                        if ((Webserwis == "Presta" || Webserwis == "Presta1.6" || Webserwis == "iPresta") && _doc.TypTekst == "REZERWACJA") {
                                            bralaVik.web.dok dok = new bralaVik.web.dok();
                                            dok.WartoscBrutto = _doc.dok_WartBrutto;
                                            dok.Data = _doc.dok_DataWyst.ToShortDateString();
                                            dok.DataRz = _doc.dok_DataWyst.ToString("yyyy-MM-dd HH:mm:ss");
                                            dok.Id = _doc.dok_Id;
                                            dok.SumaNetto = _doc.dok_WartNetto.ToString();
                                            dok.Numer = _doc.dok_NrPelny.ToString();
                                            dok.Status = 0;
                                            // The shop status comes from the document's own
                                            // StatusSklep when it is positive, otherwise from
                                            // StatusPrzyjecia when that is positive, and otherwise
                                            // it stays 0. For example, StatusSklep null and
                                            // StatusPrzyjecia 3 gives 3.
                                            if (_doc.StatusSklep.HasValue && _doc.StatusSklep.GetValueOrDefault() > 0)
                                                dok.Status = _doc.StatusSklep.Value;
                                            else if (statusPrzyjecia > 0)
                                                dok.Status = statusPrzyjecia;

                                            // A missing shop order id becomes 0, so KluczObcy is
                                            // sent as "0" instead of being left empty.
                                            long shopOrderId = _doc.ShopOrderId.GetValueOrDefault();
                                            dok.Uwaga = _doc.Uwagi;
                                            dok.KluczObcy = shopOrderId.ToString();
                                            if (!string.IsNullOrEmpty(_doc.SposobDostawy))
                                                dok.Dok_DostawaTekst = _doc.SposobDostawy;
                                            dok.SumaVat = _doc.dok_WartVat.ToString();
                                            dok.Typ = _doc.dok_Typ.ToString();
                                            dok.F_KluczObcy = _doc.kh_Pole8.ToString();
                                            dok.F_Symbol = _doc.kh_Symbol.ToString();
                                            dok.F_Mail = _doc.kh_Email;
                                            dok.F_Telefon = _doc.Telefon;
                                            dok.PlatnoscDni = _doc.fp_Termin.GetValueOrDefault();
                                            dok.PlatnoscTekst = _doc.fp_Nazwa ?? string.Empty;
                                            dok.Waluta = _doc.dok_Waluta.ToString();
                                            dok.Kurs = _doc.dok_CenyKurs;
                                            dok.ZrodloDokumentuId = zrodlo;

                                            // The invoice and shipping addresses are both built
                                            // from the same document header, with the country
                                            // fixed to "Polska". Company is true whenever the NIP
                                            // text is non-empty.
                                            dok.Adresy.Add(new bralaVik.web.adres() { Typ = "Faktura", Id = dok.Id, Dokument = dok.Numer, Nazwa = _doc.adrh_NazwaPelna, Kraj = "Polska", Ulica = _doc.adrh_Ulica.ToString(), Kod = _doc.adrh_Kod, Miasto = _doc.adrh_Miejscowosc, NIP = _doc.adrh_NIP.ToString(), Numer = string.Empty, Lokal = string.Empty, Company = (_doc.adrh_NIP.ToString() != string.Empty ? true : false) });
                                            dok.Adresy.Add(new bralaVik.web.adres() { Typ = "Wysylka", Id = dok.Id, Dokument = dok.Numer, Nazwa = _doc.adrh_NazwaPelna, Kraj = "Polska", Ulica = _doc.adrh_Ulica.ToString(), Kod = _doc.adrh_Kod, Miasto = _doc.adrh_Miejscowosc, NIP = _doc.adrh_NIP.ToString(), Numer = string.Empty, Lokal = string.Empty, Company = (_doc.adrh_NIP.ToString() != string.Empty ? true : false) });

                                            // The delivery address is matched on ID_ZAMOWIENIA
                                            // against this document's id. Without a match, no
                                            // third "Dostawa" address is added.
                                            var adrDostawa = this.lAdresyDostawy.Where(f => f.ID_ZAMOWIENIA == _doc.dok_Id).FirstOrDefault();
                                            if (adrDostawa != null) {
                                                // The pickup point code is copied only when present.
                                                // It is also compared with the recipient name below.
                                                if (!string.IsNullOrEmpty(adrDostawa.KOD_PUNKTU))
                                                    dok.Dok_Paczkomat = adrDostawa.KOD_PUNKTU;
                                                string firma = adrDostawa.ODBIORCA.Trim();
                                                string imie = string.Empty;
                                                string nazwisko = string.Empty;

                                                if (!string.IsNullOrEmpty(adrDostawa.FIRMA))
                                                    firma = adrDostawa.FIRMA.Trim();

                                                // The first word becomes the first name and the rest
                                                // of the trimmed text becomes the last name. For
                                                // example, "Jan Maria Kowal" gives imie "Jan" and
                                                // nazwisko "Maria Kowal". A single word leaves both
                                                // empty.
                                                string[] adszuk = adrDostawa.ODBIORCA.Trim().Split(new char[] { ' ' });
                                                if (adszuk.Length > 1) {
                                                    imie = adszuk[0].Trim();
                                                    nazwisko = adrDostawa.ODBIORCA.Trim().Substring(imie.Length).Trim();
                                                }

                                                // The header is used as a fallback when the company
                                                // text equals the pickup code, or when no company or
                                                // name could be found. FIRMA is cleared first, so
                                                // Company on the delivery address ends up false.
                                                // Without a NIP the header name is split into first
                                                // and last name; with a NIP it is used as the
                                                // company name.
                                                if (firma == adrDostawa.KOD_PUNKTU || (string.IsNullOrEmpty(firma) && string.IsNullOrEmpty(imie) && string.IsNullOrEmpty(nazwisko))) {
                                                    adrDostawa.FIRMA = string.Empty;
                                                    if (string.IsNullOrEmpty(_doc.adrh_NIP)) {
                                                        string[] ad = _doc.adrh_NazwaPelna.Trim().Split(new char[] { ' ' });
                                                        imie = ad[0].Trim();
                                                        nazwisko = _doc.adrh_NazwaPelna.Trim().Substring(imie.Length).Trim();
                                                    } else {
                                                        firma = _doc.adrh_NazwaPelna;
                                                    }
                                                }
                                                // Company is judged from adrDostawa.FIRMA after the
                                                // possible clearing above. It is not based on the
                                                // local firma, which may still hold a name.
                                                dok.Adresy.Add(new bralaVik.web.adres() { Typ = "Dostawa", Id = dok.Id, Imie = imie, Nazwisko = nazwisko, Dokument = dok.Numer, Nazwa = firma, Kraj = adrDostawa.SYM_KRAJU, Ulica = adrDostawa.ULICA_LOKAL, Kod = adrDostawa.KOD_POCZTOWY, Miasto = adrDostawa.MIEJSCOWOSC, NIP = string.Empty, Numer = string.Empty, Lokal = string.Empty, Company = (adrDostawa.FIRMA.Trim().Length > 0 ? true : false) });
                                            }

                                            // The numeric type set earlier is replaced here with
                                            // the text type, and that text is what the shop
                                            // receives.
                                            dok.Typ = _doc.TypTekst.ToString();
                                            dok.Dok_Magazyn = _doc.dok_MagId.ToString();

                                            bool zreal = _doc.Zrealizowano;
                                            dt = new DataTable();
                                            // The query text is a configuration template
                                            // "m_doc_lines_par". It is filled with "_ERP" when
                                            // ReplaceLokalizacja is on and with the document id,
                                            // and it runs on Form1.GetConnStr(10), not on iConn.
                                            // dt is the outer variable, so the finally block sees
                                            // it.
                                            SqlDataAdapter da = new SqlDataAdapter(string.Format(lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "m_doc_lines_par"), (uProdukty.ReplaceLokalizacja == true ? "_ERP" : string.Empty), _doc.dok_Id), Form1.GetConnStr(10));
                                            da.Fill(dt);

                                            decimal sumaNetto = 0;
                                            decimal sumaBrutto = 0;
                                            List<ixraLio.ERP.baza.zamowienia.Lines> linie = new List<ixraLio.ERP.baza.zamowienia.Lines>();
                                            // Each row becomes a shop line and also a Lines entry
                                            // for the local order record saved after a successful
                                            // export. Every value is converted through its string
                                            // form with Convert.ToDecimal, so decimal separators
                                            // follow the current culture.
                                            foreach (DataRow drl in dt.Rows) {
                                                bralaVik.web.dok_line drv = new bralaVik.web.dok_line();
                                                drv.SymbolRodzica = string.Empty;

                                                drv.Ilosc = Convert.ToDecimal(drl["dol_Ilosc"].ToString());
                                                drv.CenaBrutto = Convert.ToDecimal(drl["dol_CenaPoRabacieBrutto"].ToString());
                                                drv.CenaNetto = Convert.ToDecimal(drl["dol_CenaPoRabacieNetto"].ToString());
                                                drv.CenaZakupu = Convert.ToDecimal(drl["CenaZakupu"].ToString());
                                                drv.WartoscNetto = Convert.ToDecimal(drl["dol_WartUNetto"].ToString());
                                                drv.Wartosc = Convert.ToDecimal(drl["dol_WartUBrutto"].ToString());
                                                drv.Dokument = int.Parse(drl["dok_Id"].ToString());
                                                // Values that are empty or equal to "(brak)" are
                                                // left unset rather than sent.
                                                if (!string.IsNullOrEmpty(drl["Lokalizacja"].ToString()) && drl["Lokalizacja"].ToString() != "(brak)")
                                                    drv.Lokalizacja = drl["Lokalizacja"].ToString();
                                                drv.Waga = Convert.ToDecimal(drl["Waga"].ToString());
                                                // A row whose EAN matches a delivery cost entry with
                                                // an SKU is treated as a transport line. When the
                                                // order has a delivery method text, the line takes
                                                // the cost's SKU and the order's delivery text is
                                                // replaced with the cost name.
                                                KosztyDostawy koszt = this.lKosztyDostawy.Where(f => f.Ean == drl["Ean"].ToString()).FirstOrDefault();
                                                if (koszt != null && !string.IsNullOrEmpty(koszt.SKU)) {
                                                    drv.Symbol = "TRANSPORT";
                                                    if (!string.IsNullOrEmpty(dok.Dok_DostawaTekst)) {
                                                        drv.Nazwa = koszt.Name;
                                                        drv.Symbol = koszt.SKU.ToString();
                                                        dok.Dok_DostawaTekst = koszt.Name;
                                                    }
                                                } else {
                                                    drv.Symbol = drl["Symbol"].ToString();
                                                }
                                                drv.Vat = 0;
                                                // VatW holds the rate as a fraction and VatS holds
                                                // the label. For example, stawka_vat 23 gives 0.23,
                                                // and oznaczenie_vat "23" gives "23%".
                                                drv.VatW = Convert.ToDecimal(drl["stawka_vat"].ToString()) / 100;
                                                drv.VatS = drl["oznaczenie_vat"].ToString() + "%";
                                                drv.Nazwa = drl["Nazwa"].ToString();
                                                drv.Opis = drl["KOD_CN"].ToString();
                                                drv.Jms = drl["Ajms"].ToString();
                                                drv.EAN = drl["Ean"].ToString();
                                                drv.Rabat = drl["dol_PozRabat"].ToString();
                                                dok.Linie.Add(drv);
                                                // The local order record keeps only the SKU,
                                                // quantity and gross price of each line, with
                                                // Produkt always 0.
                                                linie.Add(new ixraLio.ERP.baza.zamowienia.Lines() { Price = drv.CenaBrutto, Produkt = 0, Qty = drv.Ilosc, SKU = drv.Symbol });
                                                sumaNetto = sumaNetto + drv.WartoscNetto;
                                                sumaBrutto = sumaBrutto + drv.Wartosc;
                                            }

                                            // Totals from the lines replace the header values only
                                            // when the net sum is positive. For example, lines
                                            // worth 100 net and 123 gross give SumaNetto "100",
                                            // Suma 123 and SumaVat "23". With no rows, the header
                                            // net and VAT stay and Suma is not set.
                                            if (sumaNetto > 0) {
                                                dok.SumaNetto = sumaNetto.ToString();
                                                dok.Suma = sumaBrutto;
                                                dok.SumaVat = (sumaBrutto - sumaNetto).ToString();
                                            }

                                            // Only the dok argument is used on this path, not the
                                            // eksport record. On success a local order record is
                                            // stored with the shop's new order id taken from
                                            // eFact.ExportOrderId.
                                            if (eFact.Export(null, dok, new ixraLio.Eksport.zamowienia.Dane() { Attribut2Description = uProdukty.Attribut2Description, EnableUrlEncode = uProdukty.EnableUrlEncode })) {
                                                eksport.Wyslano = true;
                                                eksport.Odebrano = true;
                                                eksport.Msg = "Wysłano Paragon";
                                                ixraLio.ERP.baza.zamowienia zam = new ixraLio.ERP.baza.zamowienia();
                                                zam.Lz_data = DateTime.Now;
                                                zam.Lz_numersklepu = string.Empty;
                                                zam.Lz_sklep = this.IdUstawienia;
                                                zam.Lz_zamowienie = _doc.dok_Id;
                                                zam.Lz_email = _doc.kh_Email;
                                                zam.Lz_wyslano = true;
                                                zam.lz_Zaplacono = 0;
                                                zam.lz_Paczkomat = string.Empty;
                                                zam.Lz_dostawa = string.Empty;
                                                zam.Lz_Platnosc = dok.PlatnoscTekst;
                                                zam.lz_IdSklepu = eFact.ExportOrderId;
                                                zam.lz_Status = dok.Status;
                                                zam.lz_Suma = dok.Suma;
                                                zam.ConnStrEmo = ConnStrEmo;
                                                // The record and its lines are stored through the
                                                // record's own ConnStrEmo, set just above.
                                                zam.Dodaj(linie);
                                                wapro2sklep.model.Method2Model.ZmienEksport(_doc.dok_Id, false, IdUstawienia, ConnStrEmo);
                                            } else {
                                                // A failed export still counts as sent but not
                                                // received, with the exporter's error text as the
                                                // message.
                                                eksport.Wyslano = true;
                                                eksport.Odebrano = false;
                                                eksport.Msg = eFact.ErrMsg;
                                            }
                                        }
                                        #endregion

                                        #region Wysyłanie JSON - FTP
                                        else if (Webserwis == "Shoper" || Webserwis == "iShoper" || Webserwis.ToLower() == "GoodSoftware".ToLower()) {
                                            if (raportPdf != null && raportPdf.Result && raportPdf.ContentFile != null) {
                                                // The PDF goes in as Base64 only when printing
                                                // succeeded. A no-print Message has null
                                                // ContentFile, and then no PDF is attached.
                                                eksport.PDF_Base64 = Convert.ToBase64String(raportPdf.ContentFile, 0, raportPdf.ContentFile.Length);
                                            }
                                            // This inner try keeps any error on this path inside
                                            // the branch. The message lands in eksport.Msg,
                                            // Odebrano stays false, and the outer per-document
                                            // catch is not reached.
                                            try {
                                                DateTime dataWystawienia = _doc.dok_DataWyst;
                                                // Every seller valid on or before the issue date is
                                                // applied in ascending adrh_Id order, each
                                                // overwriting the last, so the one with the highest
                                                // adrh_Id wins. For example, sellers 4 and 7 both
                                                // valid leave seller 7's data.
                                                if (this.lSellers.Count > 0) {
                                                    foreach (var sell in this.lSellers.Where(f => f.DataOd <= dataWystawienia).OrderBy(s => s.adrh_Id)) {
                                                        eksport.SellerCity = sell.adrh_Miejscowosc;
                                                        eksport.SellerStreet = sell.adrh_Adres;
                                                        eksport.SellerCountry = sell.Kraj;
                                                        eksport.SellerName = sell.adrh_NazwaPelna;
                                                        eksport.SellerNIP = sell.adrh_NIP;
                                                        eksport.SellerPhone = sell.adrh_Telefon;
                                                        eksport.SellerPostcode = sell.adrh_Kod;
                                                    }
                                                }
                                                eksport.Brutto = _doc.dok_WartBrutto.ToString();
                                                eksport.Data = _doc.dok_DataWyst.ToShortDateString();
                                                eksport.Identyfikator = _doc.dok_Id;
                                                eksport.Netto = _doc.dok_WartNetto.ToString();
                                                eksport.Numer = _doc.dok_NrPelny.ToString();
                                                // A null source document id prints as an empty
                                                // string, TryParse fails, and Pochodzenie becomes 0.
                                                int dd = 0;
                                                int.TryParse(_doc.dok_DoDokId.ToString(), out dd);
                                                eksport.Pochodzenie = dd;
                                                eksport.PochodzenieTeskt = _doc.dok_DoDokNrPelny.ToString();
                                                eksport.Vat = _doc.dok_WartVat.ToString();
                                                // Document type 16 is sent as 1 and every other type
                                                // as 2.
                                                eksport.Typ = _doc.dok_Typ == 16 ? 1 : 2;
                                                eksport.Klient8 = _doc.kh_Pole8.ToString();
                                                eksport.KlientSymbol = _doc.kh_Symbol.ToString();
                                                // Without a payment due date, today's date is sent
                                                // instead.
                                                eksport.PlatnoscData = (_doc.dok_PlatTermin.HasValue ? _doc.dok_PlatTermin.GetValueOrDefault() : DateTime.Now).ToShortDateString();
                                                eksport.Email = _doc.kh_Email;
                                                eksport.PlatnoscDni = _doc.fp_Termin.HasValue ? _doc.fp_Termin.ToString() : "0";
                                                eksport.PlatnoscTekst = string.IsNullOrEmpty(_doc.fp_Nazwa) ? string.Empty : _doc.fp_Nazwa;
                                                // A null currency is sent as "PLN".
                                                eksport.Waluta = _doc.dok_Waluta ?? "PLN";
                                                eksport.Kurs = _doc.dok_CenyKurs.ToString();
                                                eksport.Adres_kod = string.IsNullOrEmpty(_doc.adrh_Kod) ? string.Empty : _doc.adrh_Kod;
                                                eksport.Adres_miasto = string.IsNullOrEmpty(_doc.adrh_Miejscowosc) ? string.Empty : _doc.adrh_Miejscowosc;
                                                eksport.Adres_nazwa = string.IsNullOrEmpty(_doc.adrh_NazwaPelna) ? string.Empty : _doc.adrh_NazwaPelna;
                                                eksport.Adres_nip = string.IsNullOrEmpty(_doc.adrh_NIP) ? string.Empty : _doc.adrh_NIP;
                                                eksport.Adres_ulica = string.IsNullOrEmpty(_doc.adrh_Ulica) ? string.Empty : _doc.adrh_Ulica;
                                                eksport.Odbiorca_Id = _doc.dok_OdbiorcaId.GetValueOrDefault();
                                                eksport.TypTekst = _doc.TypTekst.ToString();
                                                eksport.Mag_id = _doc.dok_MagId.ToString();
                                                bool zreal = _doc.Zrealizowano;
                                                // The bool is sent as 1 for completed and 0
                                                // otherwise.
                                                eksport.Zrealizowano = zreal == false ? 0 : 1;
                                                dt = new DataTable();
                                                // This path uses a different line query,
                                                // "erl_doc_lines_parf", filled with the settings id
                                                // and document id, and it runs on iConn's SQL
                                                // connection. Its column names differ from those on
                                                // the Presta path.
                                                SqlDataAdapter da = new SqlDataAdapter(string.Format(lormeVan.Get.Query.ConfigurationManager.GetWartosc(IdProgramu, "erl_doc_lines_parf"), IdUstawienia, _doc.dok_Id), iConn.GetSQLConn());
                                                da.Fill(dt);
                                                foreach (DataRow drl in dt.Rows) {
                                                    bralaVik.zam.Eksport.linie ex_linie = new bralaVik.zam.Eksport.linie();
                                                    ex_linie.CenaBrutto = drl["CenaBrutto"].ToString();
                                                    ex_linie.CenaNetto = drl["CenaNetto"].ToString();
                                                    ex_linie.CenaZakupu = drl["CenaZakupu"].ToString();
                                                    ex_linie.DokId = int.Parse(drl["DokId"].ToString());
                                                    ex_linie.Ilosc = drl["Ilosc"].ToString();
                                                    ex_linie.Indeks = drl["Indeks"].ToString();
                                                    ex_linie.Pole8 = drl["kh_Pole8"].ToString();
                                                    ex_linie.VatProcent = drl["VatProcent"].ToString();
                                                    ex_linie.VatProcent = drl["stawka_vat"].ToString() + "%";
                                                    ex_linie.WartoscNetto = drl["WartNetto"].ToString();
                                                    ex_linie.WartoscBrutto = drl["WartBrutto"].ToString();
                                                    ex_linie.WartoscVAT = drl["WartVat"].ToString();
                                                    ex_linie.Nazwa = drl["Nazwa"].ToString();
                                                    ex_linie.JM = drl["MiaraPrzel"].ToString();
                                                    ex_linie.Rabat = drl["Rabat"].ToString();
                                                    eksport.Linia.Add(ex_linie);
                                                }
                                                // The table is released here so the finally block
                                                // has nothing left to handle for this path.
                                                dt.Dispose();
                                                dt = null;
                                                // Only the eksport record is passed on this path,
                                                // with the PDF, seller, header and lines filled in
                                                // above.
                                                if (eFact.Export(eksport, null, null)) {
                                                    eksport.Wyslano = true;
                                                    eksport.Odebrano = true;
                                                    eksport.Msg = "Przesłano Dokument";
                                                    wapro2sklep.model.Method2Model.ZmienEksport(_doc.dok_Id, false, IdUstawienia, ConnStrEmo);
                                                } else {
                                                    eksport.Wyslano = true;
                                                    eksport.Odebrano = false;
                                                    eksport.Msg = eFact.ErrMsg;
                                                }
                                            }
                                            catch (Exception gf) {
                                                // The message of the caught exception is kept, and
                                                // Wyslano and Odebrano keep whatever values they had
                                                // when it was thrown.
                                                eksport.Identyfikator = _doc.dok_Id;
                                                eksport.Msg = gf.Message;
                                            }
                                        }
                                        #endregion

                                        #region Wysłanie do sklepu Base
                                        else if (raportPdf != null && (raportPdf.Result || Webserwis.ToLower() == "BaseLinker".ToLower())) {
                                            // The shop order is looked up from the source document
                                            // id, or from 0 when there is none. orderId stays null
                                            // without a source document unless the fallback below
                                            // finds one.
                                            ShopOrderNumber ord = GetOrderNumber(_doc.dok_DoDokId.HasValue ? _doc.dok_DoDokId.Value : 0);
                                            long? orderId = _doc.dok_DoDokId.HasValue ? ord.ID : null;
                                            long resolvedOrderERP = _doc.dok_DoDokId.GetValueOrDefault();
                                            // Without a source document, the ERP order is found
                                            // indirectly. The lookup goes from a Documents row
                                            // whose dok_SubiektId is this document and whose shop
                                            // matches, to its shop order id, and then to the
                                            // zamowienia row for that shop order. resolvedOrderERP
                                            // is the order id used for the sent-log check and the
                                            // log entry.
                                            if (!_doc.dok_DoDokId.HasValue) {
                                                var erpDoc = model.Documents.FirstOrDefault(d => d.dok_SubiektId == _doc.dok_Id && d.doc_SklepId == this.IdUstawienia);
                                                if (erpDoc != null) {
                                                    if (erpDoc.dok_ShopOrderID.HasValue) {
                                                        wapro2sklep.model.zamowienia zamERP = model.zamowienia.FirstOrDefault(d => d.lz_IdSklepu == erpDoc.dok_ShopOrderID && d.lz_Sklep == this.IdUstawienia);
                                                        if (zamERP != null && zamERP.lz_Zamowienie.HasValue) {
                                                            resolvedOrderERP = zamERP.lz_Zamowienie.Value;
                                                            ord.ID = zamERP.lz_IdSklepu;
                                                            ord.OrderNumber = zamERP.lz_NumerSklepu;
                                                            orderId = zamERP.lz_IdSklepu;
                                                        }
                                                    }
                                                }
                                            }

                                            // For the "BaseLinker", "iBaseLinker" and "Isklep"
                                            // webservices, a document with no InvoiceId and a
                                            // source document gets its order refreshed. InvoiceId
                                            // is then set to the shop order id when that id is
                                            // positive. In reprint mode, a missing order id
                                            // becomes 0 rather than null.
                                            if ((Webserwis.ToLower() == "BaseLinker".ToLower() || Webserwis.ToLower() == "iBaseLinker".ToLower() || Webserwis.ToLower() == "Isklep".ToLower()) && !_doc.InvoiceId.HasValue && _doc.dok_DoDokId.HasValue) {
                                                ord = GetOrderNumber(_doc.dok_DoDokId.Value);
                                                orderId = ord.ID;
                                                if (orderId.HasValue) {
                                                    if (orderId.GetValueOrDefault() > 0) {
                                                        _doc.InvoiceId = orderId;
                                                    }
                                                }
                                            } else if (drukuj && powtorzenia > 0) {
                                                if (_doc.dok_DoDokId.HasValue) {
                                                    ord = GetOrderNumber(_doc.dok_DoDokId.Value);
                                                    orderId = new long?(ord.ID.GetValueOrDefault());
                                                }
                                            }

                                            int warehouseId = 0;
                                            int warehouseWZId = 0;

                                            // For "BaseLinker" the ERP document id always becomes
                                            // InvoiceId, which also satisfies the send gate below.
                                            // The warehouse ids come from the document number and
                                            // stay 0 when no details are found.
                                            if (Webserwis.ToLower() == "BaseLinker".ToLower()) {
                                                _doc.InvoiceId = _doc.dok_Id;
                                                OrderAdditionalDetails orderAdditionalDetails = GetAdditionalDetails(_doc.dok_NrPelny);
                                                if (orderAdditionalDetails != null) {
                                                    warehouseId = orderAdditionalDetails.WarehouseId;
                                                    warehouseWZId = orderAdditionalDetails.WarehouseWZId;
                                                }
                                            }

                                            bool invoiceSent = false;
                                            bool appendStatus = false;
                                            // Sending happens only with an InvoiceId, or in
                                            // reprint mode with a positive order id. Otherwise one
                                            // of the two "disabled for this process" messages is
                                            // stored and Odebrano stays false.
                                            if (_doc.InvoiceId.HasValue || ((drukuj && powtorzenia > 0) && orderId.GetValueOrDefault() > 0)) {
                                                // An existing log row of type 48 or 31 for the same
                                                // ERP order counts as already sent. Type 48 is the
                                                // type this method itself writes after a successful
                                                // send, so a second run finds the first one's row.
                                                if (model.wyslane.FirstOrDefault(f => f.log_Dokument == resolvedOrderERP && (f.log_Typ == 48 || f.log_Typ == 31)) != null) {
                                                    invoiceSent = true;
                                                }

                                                // -1 means no status has been chosen yet, and the
                                                // export row's stored state overrides it. When the
                                                // document was already sent and DoNotSendAgain is
                                                // on, the status becomes 0 and the log text later
                                                // notes the extra status send.
                                                int ss = -1;
                                                documents_export de1 = lDocExport.Where(d => d.doce_Id == _doc.dok_Id).FirstOrDefault();
                                                if (de1 != null) {
                                                    ss = de1.doce_State;
                                                }
                                                if (invoiceSent && uProdukty.DoNotSendAgain) {
                                                    ss = 0;
                                                    appendStatus = true;
                                                }

                                                // Marked as sent before the call, so a rejected or
                                                // unmatched document still shows as sent but not
                                                // received.
                                                eksport.Wyslano = true;
                                                bool sendState = false;
                                                string txt = string.Empty;
                                                // Types containing "REZERWACJA" go out as receipts
                                                // and all others as invoices. A receipt needs a shop
                                                // order id, and without one nothing is sent.
                                                if (_doc.TypTekst.Contains("REZERWACJA")) {
                                                    if (orderId.HasValue) {
                                                        // A status still unset falls back to the configured
                                                        // receipt status.
                                                        if (ss == -1)
                                                            ss = this.uProdukty.ReceiptChangeStatus;

                                                        // A missing PDF is sent as an empty byte array, and
                                                        // a missing order number as "NA". The FTP settings
                                                        // come from uFTP. receipt_id is InvoiceId cast to
                                                        // int, with 0 when it is null.
                                                        sendState = eFact.SetReceipt(new ixraLio.Eksport.Interface.Documents.InputReceipt {
                                                            date = _doc.dok_DataWyst,
                                                            OrderStatus = ss,
                                                            order_id = orderId.Value,
                                                            receipt_id = (int)_doc.InvoiceId.GetValueOrDefault(),
                                                            receipt_nr = _doc.dok_NrPelny,
                                                            printer_error = false,
                                                            ContentFile = raportPdf.ContentFile != null ? raportPdf.ContentFile : new byte[0],
                                                            sum = _doc.dok_WartBrutto,
                                                            ErpNumber = _doc.dok_NrPelny,
                                                            ErpID = _doc.dok_Id,
                                                            document_name = _doc.TypTekst,
                                                            order_number = !string.IsNullOrEmpty(ord.OrderNumber) ? ord.OrderNumber : "NA"
                                                        }, new ixraLio.Eksport.Interface.inputFTP { Host = uFTP.Host, Pwd = uFTP.Pwd, User = uFTP.User, Type = uFTP.Type, Port = uFTP.Port, Passive = uFTP.Pasive });
                                                        eksport.Odebrano = sendState;
                                                        if (sendState) {
                                                            eksport.Msg = "Przesłano Dokument";
                                                            wapro2sklep.model.Method2Model.ZmienEksport(model, _doc.dok_Id, false, IdUstawienia, ConnStrEmo);
                                                            txt = "Przesłano dokument " + _doc.dok_NrPelny + " sklep zwrócił:";
                                                            // The status name is added to the log text only for
                                                            // a positive status found in the loaded list.
                                                            // Otherwise the text ends with " OK".
                                                            statusy statZ = statusy.Where(f => f.st_Id == ss).FirstOrDefault();
                                                            if (statZ != null && ss > 0) {
                                                                txt += string.Format(" {0} ({1})", statZ.st_Nazwa, ss);
                                                            } else {
                                                                txt += " OK";
                                                                if (appendStatus)
                                                                    txt += " Z wysyłaniem dodatkowego statusu";
                                                            }
                                                            // Log rows are written only after the shop accepts
                                                            // the document. Because they use type 48 and
                                                            // resolvedOrderERP, the already-sent check above
                                                            // finds them on a later run.
                                                            DbContextExtensions.SingleInsert(model, new wyslane {
                                                                log_Data = DateTime.Now,
                                                                log_Dokument = (int)resolvedOrderERP,
                                                                log_ShopStatus = ss,
                                                                log_Typ = 48,
                                                                log_Msg = txt + "<br>" + Environment.MachineName + "<br>",
                                                                log_Sklep = IdUstawienia
                                                            });
                                                        } else {
                                                            eksport.Msg = "Status NIE przyjęty: " + eFact.ErrMsg;
                                                        }
                                                    } else {
                                                        eksport.Odebrano = false;
                                                        eksport.Msg = string.Format("Nie znaleziono odpowidającego zamówienia w sklepie: {0}", _doc.dok_NrPelny);
                                                    }
                                                } else {
                                                    // A status still unset falls back to the configured
                                                    // invoice status.
                                                    if (ss == -1)
                                                        ss = this.uProdukty.InvoiceChangeStatus;

                                                    ixraLio.Eksport.Interface.Documents.InputInvoice inv = new ixraLio.Eksport.Interface.Documents.InputInvoice();
                                                    // The WZ is attached only when the printer returned
                                                    // WZ bytes and a WZ template was chosen. Missing WZ
                                                    // bytes are sent as an empty array.
                                                    inv.IsWZ = raportPdf.ContentWZ != null && repRaport != 0 ? true : false;
                                                    inv.ContentFileWZ = raportPdf.ContentWZ != null ? raportPdf.ContentWZ : new byte[0];
                                                    inv.DocumentWZ_Number = _doc.WZNumer;
                                                    inv.WarehouseId = warehouseId;
                                                    inv.WarehouseWZId = warehouseWZId;
                                                    inv.DokType = _doc.dok_Typ;
                                                    // Without a shop order, order_id is sent as 0.
                                                    inv.order_id = (orderId.HasValue) ? orderId.Value : 0;
                                                    inv.SeriesId = powtorzenia;
                                                    inv.AddInvoice = drukuj;
                                                    inv.ContentFile = raportPdf.ContentFile != null ? raportPdf.ContentFile : new byte[0];
                                                    inv.invoice_id = _doc.InvoiceId.GetValueOrDefault();
                                                    inv.invoice_number = _doc.dok_NrPelny;
                                                    inv.OrderStatus = ss;
                                                    inv.invoice_date = _doc.dok_DataWyst;
                                                    inv.payment_date = _doc.dok_PlatTermin.HasValue ? _doc.dok_PlatTermin.GetValueOrDefault() : DateTime.Now;
                                                    inv.payment_method = _doc.fp_Nazwa;
                                                    inv.currency = _doc.dok_Waluta;
                                                    inv.sum = _doc.dok_WartBrutto;
                                                    inv.email = _doc.kh_Email;
                                                    inv.companyName = _doc.adrh_NazwaPelna;
                                                    inv.companyVatNumber = _doc.adrh_NIP;
                                                    inv.companyCity = _doc.adrh_Miejscowosc;
                                                    inv.companyCityCode = _doc.adrh_Kod;
                                                    inv.companyCountry = _doc.adrh_Kraj;
                                                    inv.companyState = _doc.adrh_Wojewodztwo;
                                                    inv.companyStreet = _doc.adrh_Ulica;
                                                    inv.isPrePayment = _doc.dok_Zaliczkowa;
                                                    inv.invoice_paidSum = _doc.dok_DoZaplaty.GetValueOrDefault();
                                                    inv.document_name = _doc.TypTekst;
                                                    inv.order_number = !string.IsNullOrEmpty(ord.OrderNumber) ? ord.OrderNumber : "NA";
                                                    inv.invoice_ERPID = _doc.dok_Id;

                                                    // This uses the same FTP settings as the receipt
                                                    // path. Success is decided only by the returned
                                                    // bool, and the reason for a failure is read from
                                                    // eFact.ErrMsg.
                                                    sendState = eFact.SetInvoice(inv, new ixraLio.Eksport.Interface.inputFTP { Host = uFTP.Host, Pwd = uFTP.Pwd, User = uFTP.User, Type = uFTP.Type, Port = uFTP.Port, Passive = uFTP.Pasive });
                                                    eksport.Odebrano = sendState;
                                                    if (sendState) {
                                                        eksport.Msg = "Przesłano Dokument";
                                                        // Only for "BaseLinker" is the amount still due
                                                        // passed along with the export state change.
                                                        if (Webserwis.ToLower() == "BaseLinker".ToLower())
                                                            wapro2sklep.model.Method2Model.ZmienEksport(model, _doc.dok_Id, false, IdUstawienia, ConnStrEmo, _doc.dok_DoZaplaty);
                                                        else
                                                            wapro2sklep.model.Method2Model.ZmienEksport(model, _doc.dok_Id, false, IdUstawienia, ConnStrEmo);
                                                        txt = "Przesłana faktura " + _doc.dok_NrPelny + " sklep zwrócił:";
                                                        // The WZ number is added to the log text only when
                                                        // WZ bytes came back from the printer, whether or
                                                        // not IsWZ was set.
                                                        if (raportPdf.ContentWZ != null) {
                                                            txt = txt + " dokument powiązany WZ " + _doc.WZNumer + " sklep zwrócił:";
                                                        }
                                                        statusy statZ = statusy.Where(f => f.st_Id == ss).FirstOrDefault();
                                                        if (statZ != null && ss > 0) {
                                                            txt += string.Format(" {0} ({1})", statZ.st_Nazwa, ss);
                                                        } else {
                                                            txt += " OK";
                                                            if (appendStatus)
                                                                txt += " Z wysyłaniem dodatkowego statusu";
                                                        }
                                                        DbContextExtensions.SingleInsert(model, new wyslane {
                                                            log_Data = DateTime.Now,
                                                            log_Dokument = (int)resolvedOrderERP,
                                                            log_ShopStatus = ss,
                                                            log_Typ = 48,
                                                            log_Msg = txt + "<br>" + Environment.MachineName + "<br>",
                                                            log_Sklep = IdUstawienia
                                                        });
                                                    } else {
                                                        eksport.Msg = "Status NIE przyjęty: " + eFact.ErrMsg;
                                                    }
                                                }
                                            } else {
                                                // The two messages tell apart reprint mode from
                                                // normal sending when the gate above blocks the
                                                // document.
                                                if (drukuj && powtorzenia > 0)
                                                    eksport.Msg = "Ponowne drukowanie danych Faktury jest wyłączone dla tego procesu, obsługuj je w sklepie";
                                                else
                                                    eksport.Msg = "Wysyłanie danych Faktury jest wyłączone dla tego procesu, obsługuj je w sklepie";
                                            }
                                        }
                                        else if (raportPdf != null && !raportPdf.Result) {
                                            // Reached when printing failed on a webservice other
                                            // than "BaseLinker", and the printer's own message is
                                            // kept.
                                            eksport.Msg = raportPdf.Msg;
                                        } else {
                                            // Reached when raportPdf is null, for example when
                                            // printing was skipped for the Presta webservices.
                                            eksport.Msg = "Nieoczekiwany błąd drukarki";
                                        }
                                        #endregion
                                    }
                                    // The report entry is finally set from the export record, so
                                    // its message and result always match eksport for a document
                                    // that got this far.
                                    repInvoice.Komunikat = eksport.Msg;
                                    repInvoice.Result = eksport.Odebrano;
                                    // The printer's temporary PDF is deleted after each document,
                                    // once its bytes have been sent or attached.
                                    if (raportPdf != null) {
                                        if (System.IO.File.Exists(raportPdf.OutPDFFile)) {
                                            System.IO.File.Delete(raportPdf.OutPDFFile);

                                        }
                                    }
                                }
                                catch (Exception e) {
                                    // Any exception from printing or sending is recorded on this
                                    // document only, and the loop goes on to the next one. The
                                    // message goes to both the report entry and the export record.
                                    repInvoice.Komunikat = "Błąd próby wydruku: " + e.Message;
                                    repInvoice.Result = false;
                                    eksport.Msg = repInvoice.Komunikat;

                                    if (evLog != null) {
                                        evLog.WriteEntry(string.Format("Błąd próby wydruku faktury: {0} {1}Trace:{2} Faktura:{3}", e.Message, Environment.NewLine, e.StackTrace, _doc.dok_NrPelny), EventLogEntryType.Error);
                                    }
                                }
                                // Both lists grow once per document that reached this point,
                                // whether it succeeded or failed.
                                rep.Zamowienia.Add(eksport);
                                this.report.Add(repInvoice);
                                // The first argument is the running count rather than a
                                // percentage. The text shows the count against the total taken
                                // before filtering.
                                bw.ReportProgress(licznik_aktualny, string.Format("Przetworzono: {0} z {1}", licznik_aktualny.ToString(), licznik.ToString()));
                                licznik_aktualny++;
                            }
                        }
                        // This runs only when the loop ends normally or through cancellation. An
                        // exception thrown outside the per-document try skips it and goes straight
                        // to the outer catch.
                        eFact = null;
                        connemo.Close();
                    }
                }
            }
            catch (Exception e) {
                // Only errors outside the per-document try get here, such as opening the context
                // or loading statuses. The message is kept for the caller and written to the event
                // log when there is one.
                this.errMsg = e.Message;
                if (evLog != null) {
                    evLog.WriteEntry(string.Format("Błąd próby wydruku faktury: {0}{1}Trace:{2}", e.Message, Environment.NewLine, e.StackTrace), EventLogEntryType.Error);
                }
            }
            finally {
                if (rep != null)
                    rep = null;
                if (dt != null)
                    dt = null;
            }
        }

    }
}
