/*
 * Lists shop receipts that have no recorded document yet and, on request, issues each checked one
 * as a receipt in the ERP, prints it and reports back to the shop. On load, bWload fetches
 * receipts into xInvoice and builds grid rows in xViewer; its completion handler binds the grid,
 * or closes the form when errMsg is set. bWexport then runs export, which walks xInvoice with one
 * transaction per checked receipt, fills xReport and updates the BWS queue. In background mode
 * (wTle) export starts by itself and the form closes afterwards; otherwise the report window
 * opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using Telerik.WinControls.UI;
using emo.Context;
using wapro2sklep.model;
using wapro2sklep.Helpers;
using System.ComponentModel;
using Telerik.WinControls.Data;
using wapro2sklep.Formatki.Wapro;
using bralaVik.Helpers.New;
using Z.EntityFramework.Extensions;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// Fields carry state between the two workers and the UI thread: the load fills xInvoice,
    /// xViewer, iloscZamowien and errMsg, export reads them and fills xReport, and each completion
    /// handler reads them back once its worker has ended.
    /// </summary>
    public class sklep_receipt : Telerik.WinControls.UI.RadForm
    {
        private string dmd;
        private string dme;
        private bralaVik.Rejestry.Helpers.Produkty dmf;
        private bralaVik.Rejestry.Helpers.Webserwis dmg;
        private bralaVik.Rejestry.Helpers.SMTP dmh;
        private bralaVik.Rejestry.Helpers.FTP dmi;
        private bralaVik.Helpers.New.EventLogHelper dmj;
        private string dmk;
        private string dml;
        public string BWSUser { get { return dmd; } set { dmd = value; } }
        public string BWSPwd { get { return dme; } set { dme = value; } }
        /// <summary>
        /// Selection inputs read by the load, in this order: OneOrder with a positive OneOrderID,
        /// else a non-empty OneOrderIDs, else a non-empty OrderNumbers; with none of them set the
        /// fetch uses only the configured filters.
        /// </summary>
        public bool OneOrder;
        public int? OneOrderID;
        public List<int> OneOrderIDs;
        public List<string> OrderNumbers;
        /// <summary>
        /// Settings set by the caller before the form is shown; ZaladujZamowienia and export read
        /// uProdukty on their first lines, and SendRaport and makeOrderMsg read uSMTP and uFTP.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get { return dmf; } set { dmf = value; } }
        public bralaVik.Rejestry.Helpers.Webserwis uWebserwis { get { return dmg; } set { dmg = value; } }
        public bralaVik.Rejestry.Helpers.SMTP uSMTP { get { return dmh; } set { dmh = value; } }
        public bralaVik.Rejestry.Helpers.FTP uFTP { get { return dmi; } set { dmi = value; } }
        public bralaVik.Helpers.New.EventLogHelper evLog { get { return dmj; } set { dmj = value; } }
        /// <summary>
        /// Receipts fetched from the shop, replaced as a whole by each load; export walks this
        /// list, and the progress percentage divides by its count.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Order> xInvoice;
        /// <summary>
        /// One grid row per receipt that may be issued, matched to xInvoice by receipt_id; a
        /// receipt that got no row is reported as 'Anulowany' during export.
        /// </summary>
        private List<Viewer> xViewer;
        /// <summary>
        /// Outcome of each receipt handled by the last export: shown in the report window,
        /// optionally mailed, and written to the log file.
        /// </summary>
        private List<RaportReceipt> xReport;
        public int IdProgramu;
        public int IdUstawienia;
        public int IdFirma;
        /// <summary>
        /// Background mode: the load starts export by itself, errors go to the event log instead of
        /// message boxes, and the form closes when export ends.
        /// </summary>
        public bool wTle;
        /// <summary>
        /// Empty means the load succeeded; any other text makes the load completion report it and
        /// close the form. export also overwrites it with per-receipt error texts.
        /// </summary>
        private string errMsg;
        /// <summary>
        /// Set by the stop button; while it is true the export completion opens no report window.
        /// </summary>
        private bool przerwij;
        private string typSklepu;
        private bool zamUpdate;
        private bool VATzSubiektGT;
        /// <summary>
        /// Count of all fetched receipts, including those that got no grid row; used only in the
        /// window title.
        /// </summary>
        private int iloscZamowien;
        private string ConnStr { get { return dmk; } set { dmk = value; } }
        private string ConnStrEmo { get { return dml; } set { dml = value; } }
        string zamWyroznik;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button butPrzerwa;
        private Telerik.WinControls.UI.RadGridView dGVzam;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zaznaczWszystkieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odznaczWszystkieToolStripMenuItem;
        private System.Windows.Forms.Button butExport;
        public System.ComponentModel.BackgroundWorker bWload;
        public System.ComponentModel.BackgroundWorker bWexport;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;

        /// <summary>
        /// One line of the export report; the report window's grid and the mail table read these
        /// properties.
        /// </summary>
        public class RaportReceipt
        {
            private int dmm;
            private int dmn;
            private string dmo;
            private string dmp;
            private string dmq;
            private bool dmr;
            private string dms;
            private bool dmt;
            private bool dmu;
            private string dmv;
            private string dmw;
            public int Id { get { return dmm; } set { dmm = value; } }

            [DisplayName("Numer zamówienia")]
            public int OrderId { get { return dmn; } set { dmn = value; } }

            [DisplayName("Paragon w sklepie")]
            public string Sklep { get { return dmo; } set { dmo = value; } }

            [DisplayName("Paragon w WAPRO")]
            public string Faktura { get { return dmp; } set { dmp = value; } }
            public string Klient { get { return dmq; } set { dmq = value; } }

            [DisplayName("Faktura w sklepie")]
            public bool Error { get { return dmr; } set { dmr = value; } }
            public string Komunikat { get { return dms; } set { dms = value; } }
            public bool Potwierdzenie { get { return dmt; } set { dmt = value; } }
            public bool Drukarka { get { return dmu; } set { dmu = value; } }
            public string Shop { get { return dmv; } set { dmv = value; } }
            public string ERP { get { return dmw; } set { dmw = value; } }
            // The report window (s_zam_rap) reads these columns (it hides the first two): the receipt's
            // printout (PDF) in base64; Allegro's receipt id and the fields' texts, which no export here
            // holds.
            public string Base64 { get; set; }
            public string Allegro_receiptUuid { get; set; }
            public string TresciPola { get; set; }
            /// <summary>
            /// A new line defaults to a failure with empty Shop and ERP payloads, so an entry that
            /// never sets Error counts as failed.
            /// </summary>
            public RaportReceipt()
            {
                Error = true;
                Shop = ERP = string.Empty;
                Drukarka = Potwierdzenie = false;
            }
        }
        /// <summary>
        /// Grid row of the receipt list; Import is the checkbox that decides whether export issues
        /// the receipt. The class raises no change events, so code that changes Import rebinds the
        /// grid to show it.
        /// </summary>
        public class Viewer
        {
            private int dmx;
            private bool dmy;
            private string dmz;
            private decimal dna;
            private string dnb;
            private DateTime dnc;
            private string dnd;
            private string dne;
            private string dnf;
            public int Id { get { return dmx; } set { dmx = value; } }
            public bool Import { get { return dmy; } set { dmy = value; } }
            public string Numer { get { return dmz; } set { dmz = value; } }
            public decimal Kwota { get { return dna; } set { dna = value; } }
            public string Waluta { get { return dnb; } set { dnb = value; } }
            public DateTime Data { get { return dnc; } set { dnc = value; } }
            public string Payment { get { return dnd; } set { dnd = value; } }
            public string OrderPayment { get { return dne; } set { dne = value; } }
            /// <summary>
            /// Numer identyfikacji podatkowej
            /// </summary>
            public string TaxNumber { get { return dnf; } set { dnf = value; } }
        }

        /// <summary>
        /// The collections are created before InitializeComponent, so no handler meets a null list;
        /// ConnStrEmo is the connection string used below for the emo model and the shop-export
        /// calls.
        /// </summary>
        public sklep_receipt(string connStr, string connStrEmo)
        {
            dmd = string.Empty;
            dme = string.Empty;
            OneOrderIDs = new List<int>();
            OrderNumbers = new List<string>();
            xInvoice = new List<ixraLio.Eksport.Interface.Documents.Order>();
            xViewer = new List<Viewer>();
            xReport = new List<RaportReceipt>();
            errMsg = string.Empty;
            typSklepu = string.Empty;
            zamWyroznik = string.Empty;
            InitializeComponent();
            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
        }

        /// <summary>
        /// Runs the same load as bWload, but on the caller's thread; results land in the same
        /// fields, and nothing here binds the grid afterwards.
        /// </summary>
        public void Zaladuj(BackgroundWorker bw)
        {
            ZaladujZamowienia(bw);
        }

        /// <summary>
        /// The waiting bar covers the panel while bWload fetches receipts;
        /// bWload_RunWorkerCompleted stops it.
        /// </summary>
        private void sklep_receipt_Load(object sender, EventArgs e)
        {

            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.StartWaiting();
            bWload.RunWorkerAsync();
        }

        private void butExport_Click(object sender, EventArgs e)
        {
            // Export needs at least one checked row and an idle worker; when export is already
            // running, the 'nothing checked' message appears even if rows are checked.
            if (xViewer.Where(a => a.Import).Count() > 0 && !bWexport.IsBusy)
            {
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                bWexport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, "Nie zaznaczono dokumentów do wystawienia!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void butPrzerwa_Click(object sender, EventArgs e)
        {
            przerwij = true;
            // CancelAsync only sets CancellationPending; export checks it before each checked
            // receipt, so a receipt already in progress still ends in a commit or a rollback.
            bWexport.CancelAsync();
        }

        private void zaznaczWszystkieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Viewer x in xViewer) { x.Import = true; }

            // A fresh BindingSource makes the grid reread every Import flag, since Viewer raises
            // no change events.
            var v = new BindingSource();
            v.DataSource = xViewer;
            dGVzam.DataSource = v;
        }

        private void odznaczWszystkieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Viewer x in xViewer) { x.Import = false; }

            var v = new BindingSource();
            v.DataSource = xViewer;
            dGVzam.DataSource = v;
        }

        /// <summary>
        /// Treats the value as seconds since the Unix epoch in UTC and returns it in local time;
        /// for example, 3600 is 01:00 UTC on the first day of 1970, then shifted to the machine's
        /// time zone.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(int unixTimeStamp)
        {
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }

        /// <summary>
        /// Reads orders already stored in the local orders table whose date is strictly after
        /// dateOrder, either for this setting or, when allSettings is true, for every setting. A
        /// null shop id maps to Id 0. Any error is written to evLog and yields an empty list.
        /// </summary>
        public static List<ixraLio.Eksport.Interface.Documents.ERPOrders> GetErpOrders(DateTime dateOrder, int IdUstawienia, bralaVik.Helpers.New.EventLogHelper evLog, bool? allSettings = false)
        {
            List<ixraLio.Eksport.Interface.Documents.ERPOrders> erpOrders = new List<ixraLio.Eksport.Interface.Documents.ERPOrders>();
            try
            {
                using (emow2s db = new emow2s(Form1.GetConnStr("obvinia", 10)))
                {
                    erpOrders = db.zamowienia.Where(a => a.lz_Data > dateOrder && (a.lz_Sklep == IdUstawienia || allSettings.Value == true))
                        .Select(a => new ixraLio.Eksport.Interface.Documents.ERPOrders
                        {
                            Id = (int)(a.lz_IdSklepu ?? 0),
                            Number = a.lz_NumerSklepu,
                            NumerFaktury = a.lz_NumerFaktury
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                evLog.WriteEntry("GetErpOrders: " + ex.Message, EventType.Error);
            }
            return erpOrders;
        }

        /// <summary>
        /// Fetches receipts for this shop setting and sorts each one into a grid row or a skip. A
        /// receipt gets a row only when its order data is present, no type-1 document is recorded
        /// for it, and it is not a receipt-only case under ReceiptOnlyOrderExist. Results go into
        /// xInvoice, xViewer and iloscZamowien; failures go into errMsg for the load completion.
        /// </summary>
        private void ZaladujZamowienia(BackgroundWorker worker)
        {
            // With InvoiceOnly set, nothing is fetched; the text becomes errMsg, so the completion
            // handler reports it and closes the form.
            if (uProdukty.InvoiceOnly)
            {
                errMsg = "InvoiceOnly";
                return;
            }
            try
            {
                ixraLio.Eksport.zamowienia ex = new ixraLio.Eksport.zamowienia("ordersexport", IdUstawienia, uWebserwis, uProdukty, ConnStrEmo);
                // ZamowieniaZPrzed falls back to 3 when ReceiptDownload is 0; any other value
                // passes through unchanged, so 7 stays 7.
                ixraLio.Eksport.zamowienia.Dane d = new ixraLio.Eksport.zamowienia.Dane()
                {
                    OnlyPaid = uProdukty.ReceiptOnlyPaid,
                    DostawaZero = uProdukty.DostawaZero,
                    KrajDoAmazonPodWyroznikRedCart = uProdukty.KrajDoAmazonPodWyroznikRedCart,
                    OrderAddShipnameToPaymentIfIsCOD = uProdukty.OrderAddShipnameToPaymentIfIsCOD,
                    RozbijSkladniki = uProdukty.RozbijSkladniki,
                    Series = uProdukty.ReceiptFiltrSeries,
                    czySymbolFK = uProdukty.SklepSymbolFK,
                    Wyroznik = uProdukty.ZamWyroznik,
                    Status = uProdukty.ReceiptStatus,
                    Data = "",
                    SeparatorAtrybutu = uProdukty.SeparatorAtrybutu,
                    SymbolToId = uProdukty.SymbolToId,
                    ZamowieniaZPrzed = uProdukty.ReceiptDownload == 0 ? 3 : uProdukty.ReceiptDownload,
                    SzukajPoEAN = uProdukty.szukajPoKodzieEAN,
                    TranslacjaJednostekMiar = uProdukty.TranslacjaJednostekMiar,
                    ExpAtrybuty = uProdukty.ExpAtrybut
                };

                d.OrderPaymentsHistory = uProdukty.OrderPaymentsHistory;
                d.OrderAdditionalPaymentFields = uProdukty.AdditionalPaymentFields;
                d.ReceiptsfromOrders = uProdukty.ReceiptsfromOrders;

                Stopwatch c = new Stopwatch();
                c.Start();

                List<ixraLio.Eksport.Interface.Documents.ERPOrders> erpOrders = new List<ixraLio.Eksport.Interface.Documents.ERPOrders>();

                // A single order needs a positive id; OneOrder with a null or zero OneOrderID
                // falls through to the two lists.
                if (OneOrder && OneOrderID > 0)
                {
                    d.OneOrder = true;
                    d.OneOrderID = OneOrderID;
                }
                else
                {
                    if (OneOrderIDs.Count > 0)
                    {
                        d.OneOrderIDs = OneOrderIDs;
                    }
                    else if (OrderNumbers.Count > 0)
                    {
                        d.OrderNumbers = OrderNumbers;
                    }
                }

                // ERP number checking also needs the ERP database, the program id and the order
                // prefix, which are filled in only when it is on.
                if (uProdukty.CheckERPNumber)
                {
                    d.CheckERPNumber = uProdukty.CheckERPNumber;
                    d.ErpDB = Form1.GetERPDatabase();
                    d.ProgramId = IdProgramu;
                    d.OrderPrefix = uProdukty.SubPrefixNazwa;
                }
                VATzSubiektGT = uProdukty.VATzSubiekt;
                ex.CzasPostoju = uProdukty.CzasPostoju;

                // Stored orders are passed on only for the shopGold web-service type. Their window
                // reaches five days beyond ZamowieniaZPrzed, so a value of 10 takes orders newer
                // than 15 days ago.
                if (uWebserwis != null && uWebserwis.typWebserwisu == bralaVik.Rejestry.wTypWebserwisu.shopGold)
                {
                    erpOrders = GetErpOrders(DateTime.Now.AddDays(-1 * (uProdukty.ZamowieniaZPrzed + 5)), IdUstawienia, evLog);
                }


                // GetReceipt gets the filters and the stored orders and returns the receipts that
                // the rest of this method sorts.
                xInvoice = ex.GetReceipt(d, erpOrders);

                if (xInvoice.Count > 0)
                {
                    var z = new List<ixraLio.Eksport.Interface.Documents.Order>();
                    var queueOnly = uProdukty.ReceiptOnlyOrderExist;
                    // Counted before sorting, so the title shows every fetched receipt, including
                    // those that get no row.
                    iloscZamowien = xInvoice.Count;
                    using (emow2s db = new emow2s(Form1.GetConnStr("obvinia", 10)))
                    {
                        // A CommandTimeout of 0 removes the time limit for the queries in this
                        // loop.
                        db.Database.CommandTimeout = 0;
                        foreach (ixraLio.Eksport.Interface.Documents.Order inv in xInvoice)
                        {
                            try
                            {
                                // Without order data a receipt cannot be matched or issued. It
                                // stays in xInvoice with no row, so export later reports it as
                                // 'Anulowany'.
                                if (inv.OrderEmo == null)
                                {
                                    evLog.WriteEntry(String.Format("Błąd odczytu zamówienia nr internet: {0}, nr własny: {1}", inv.receipt_id, inv.receipt_full_nr), EventLogEntryType.Error);
                                    continue;
                                }

                                // The queue key for the order comes from s_zam.getOrderID, built
                                // from the order's GUID, id and number plus the web-service type;
                                // the queue calls below all use it.
                                var OrderId = s_zam.getOrderID(new s_zam.WhatNumber { GUID = inv.OrderEmo.GUID, OrderId = inv.OrderEmo.Id, OrderNumber = inv.OrderEmo.Numer, Webserwis = uWebserwis.typWebserwisu });
                                // The gross total shown in the grid is price_brutto times
                                // quantity, summed over the lines; for example, 2 × 10.00 plus 1 ×
                                // 5.50 gives 25.50.
                                decimal wartosc = inv.products.Sum(a => a.price_brutto * a.quantity);

                                // The stored order is found by setting and shop order id, and an
                                // existing type-1 document by setting and receipt id; the three
                                // branches below depend on both lookups.
                                zamowienia zams = db.zamowienia.Where(a => a.lz_Sklep == this.IdUstawienia && a.lz_IdSklepu == inv.OrderEmo.Id).FirstOrDefault();

                                Document docCheck = db.Documents.Where(a => a.doc_SklepId == this.IdUstawienia && a.dok_NumberId == inv.receipt_id && a.doc_TypeId == 1).FirstOrDefault();

                                // With ReceiptOnlyOrderExist on, a receipt whose order is not
                                // stored gets no row and is only handled in the queue.
                                if (queueOnly && zams == null)
                                {
                                    z.Add(inv);
                                    evLog.WriteEntry(string.Format("Brak zamówienia - to jest tylko paragon dla nr: {0}", OrderId), EventType.Information);
                                    // When the BWS file is present: with 10 or fewer type-2 queue
                                    // entries for the order, an 'upd' request is set and another
                                    // queue row is inserted; with 11 or more, all of them are
                                    // blocked with an unlock time and the order is confirmed in
                                    // queue type 2.
                                    if (Form1.CheckFileBWS(IdUstawienia))
                                    {
                                        List<queue> q = db.Queues.Where(a => a.Setting == this.IdUstawienia && a.OrderSKU == OrderId && a.DocType == 2).ToList();
                                        if (q.Count <= 10)
                                        {
                                            Form1.SetQueue("upd", OrderId, IdUstawienia, string.Empty);
                                            db.SingleInsert(new queue { Block = false, Date = DateTime.Now, DocType = 2, OrderID = inv.receipt_id, OrderSKU = OrderId, Setting = this.IdUstawienia });
                                        }
                                        else
                                        {
                                           q.ForEach(a => {a.UnlockDate = DateTime.Now; a.Block = true; });
                                            db.BulkUpdate(q);
                                            evLog.WriteEntry(string.Format("Usunięcie {0} kolejek typu 2 bo tylko paragon", OrderId), EventType.Information);
                                            Form1.ConfirmQueue(OrderId, 2, IdUstawienia);
                                        }
                                    }
                                    continue;
                                }
                                else if (docCheck == null)
                                {
                                    // No document yet: the stored order's ERP id, when there is
                                    // one, goes onto the receipt for AddReceipt, and the row is
                                    // added checked by default.
                                    if (zams != null)
                                    {
                                        inv.ErpId = zams.lz_Zamowienie;
                                    }

                                    // Placeholder shown in the OrderPayment column when the order
                                    // has no payment text. That column is editable, but export
                                    // reads the payment from the receipt and the order, never from
                                    // this cell.
                                    string pl = "#PLATNOSCINTERNADOC#";

                                    if (inv.OrderEmo != null && !string.IsNullOrWhiteSpace(inv.OrderEmo.PlatnoscTekst)) { pl = inv.OrderEmo.PlatnoscTekst; }

                                    // The currency is always shown as PLN, and Data is the
                                    // receipt's Unix date_add converted to local time.
                                    xViewer.Add(new Viewer { Import = true, Id = inv.receipt_id, Kwota = wartosc, Numer = inv.receipt_full_nr, Payment = inv.payment_method, OrderPayment = pl, TaxNumber = inv.nip, Waluta = "PLN", Data = UnixTimeStampToDateTime(inv.date_add) }); continue;
                                }
                                else if (docCheck != null)
                                {
                                    // A document already exists for this receipt, so it gets no
                                    // row; under BWS its order is confirmed in queue type 2 and
                                    // the duplicate is logged.
                                    z.Add(inv);

                                    if (Form1.CheckFileBWS(IdUstawienia))
                                    {
                                        Form1.ConfirmQueue(OrderId, 2, IdUstawienia);
                                        evLog.WriteEntry("Usunięcie kolejki z powodu istniejącego dokumentu Order SKU: " + OrderId, EventType.Information);
                                    }

                                    if (evLog != null)
                                    {
                                        evLog.WriteEntry(String.Format("Paragon bez zamównienia. Istnieje już w bazie danych. Nr internet: {0}, nr własny: {1}", inv.receipt_id, inv.receipt_full_nr), EventLogEntryType.Error);
                                    }
                                    continue;
                                }
                            }
                            catch (Exception e)
                            {
                                // An error on one receipt is logged and the loop moves on, so a
                                // single bad receipt does not stop the load.
                                if (evLog != null)
                                {
                                    evLog.WriteEntry(String.Format("{0} {1} Nr internet: {2}, nr własny: {3}", e.Message, Environment.NewLine, e.StackTrace, inv.receipt_id, inv.receipt_full_nr), EventLogEntryType.Error);
                                }
                                continue;
                            }
                        };
                    }
                }
                else
                {
                    // Nothing was fetched: errMsg makes the load completion report 'Brak
                    // dokumentów!' and close the form.
                    errMsg = "Brak dokumentów!";
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Błąd anulowania!" + errMsg, bralaVik.Helpers.New.EventType.Information);
                    }
                    // Under BWS, every requested order number and id is confirmed in queue type 2,
                    // since no receipt came back for it.
                    if (Form1.CheckFileBWS(IdUstawienia))
                    {
                        if (OrderNumbers.Count > 0)
                        {
                            foreach (string orderNumber in OrderNumbers)
                            {
                                Form1.ConfirmQueue(orderNumber, 2, IdUstawienia);
                                evLog.WriteEntry("Usunięcie kolejki z powodu braku paragonu. Nr zamówienia: " + orderNumber, EventType.Information);
                            }
                        }
                        if (OneOrderIDs.Count > 0)
                        {
                            foreach (int orderId in OneOrderIDs)
                            {
                                Form1.ConfirmQueue(orderId.ToString(), 2, IdUstawienia);
                                evLog.WriteEntry("Usunięcie kolejki z powodu braku paragonu. Nr zamówienia: " + orderId.ToString(), EventType.Information);
                            }
                        }
                    }
                }
                // The fetch time is logged only when ErrorLogCmd is on.
                c.Stop();
                if (uProdukty.ErrorLogCmd && evLog != null)
                {
                    evLog.WriteEntry("Pobranie z sklepu: " + c.Elapsed.ToString(), bralaVik.Helpers.New.EventType.Information);
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including one inside GetReceipt, ends the load with the
                // exception text in errMsg.
                errMsg = ex.Message;
                if (evLog != null)
                {
                    evLog.WriteEntry("GetOrdersSklepReceipt: " + errMsg + Environment.NewLine + ex.StackTrace, EventType.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread, where WinForms controls must not be touched; results stay in
        /// fields until bWload_RunWorkerCompleted runs on the UI thread.
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            ZaladujZamowienia((BackgroundWorker)sender);
        }

        /// <summary>
        /// Writes one text block to a new log file under CommonApplicationData in SKLEP2WAPRO\LOG,
        /// creating both folders when they are missing.
        /// </summary>
        private void Loguj(string tresc)
        {
            DateTime rDate = DateTime.Now;
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SKLEP2WAPRO");
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }

            path = Path.Combine(path, "LOG");
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }

            // usunięcie plików o leciwości 3 dni
            DirectoryInfo di = new DirectoryInfo(path);
            // Before writing, deletes .log files created more than 3 days ago; a file that cannot
            // be deleted is skipped silently.
            FileInfo[] files = di.GetFiles("*.log");
            DateTime d = DateTime.Now.AddDays(-3);

            foreach (FileInfo file in files.Where(a => a.CreationTime < d))
            {
                try
                {
                    File.Delete(file.FullName);
                }
                catch { }
            }

            // The file name holds the time to the second, with a 12-hour clock and an AM/PM
            // marker, so two calls in the same second append to one file.
            string pathLog = string.Format(@"{0}\sklep2_receipt_{1}.log", path, string.Format("{0:yyyy-MM-dd_hh-mm-ss-tt}", rDate));

            // Each block is a timestamp line followed by the text and a blank line.
            File.AppendAllText(pathLog, string.Format("{0}{1}", rDate, Environment.NewLine));
            File.AppendAllText(pathLog, string.Format("{0}{1}{1}", tresc, Environment.NewLine));
        }

        /// <summary>
        /// Sends the issued receipt back to the shop through SetReceipt, passing along the FTP
        /// settings from uFTP. The result becomes Potwierdzenie in the report and decides whether
        /// ZmienEksport runs; any exception gives false.
        /// </summary>
        public bool makeOrderMsg(ixraLio.Eksport.Interface.Documents.InputReceipt input)
        {
            bool res = false;
            try
            {
                ixraLio.Eksport.zamowienia zams = new ixraLio.Eksport.zamowienia("ordersexport", IdUstawienia, uWebserwis, uProdukty, ConnStrEmo);
                res = zams.SetReceipt(input, new ixraLio.Eksport.Interface.inputFTP { Host = uFTP.Host, Pwd = uFTP.Pwd, User = uFTP.User, Type = uFTP.Type, Port = uFTP.Port, Passive = uFTP.Pasive });
            }
            catch (Exception) { res = false; }
            return res;
        }

        /// <summary>
        /// Reads back the ERP lines of document paragonId inside the caller's transaction, so it
        /// sees the lines of a receipt that was added but not yet committed. ExecuteQuery turns {0}
        /// into a query parameter, and any error yields an empty list.
        /// </summary>
        public static List<lormeVan.Set.Faktury.FiscalLines> GetFiscalLines(int paragonId, SqlConnection conn, SqlTransaction trans)
        {
            var fiscalLines = new List<lormeVan.Set.Faktury.FiscalLines>();
            try
            {
                // The data context runs on the caller's connection and transaction rather than
                // opening its own.
                dcDataContext db = new dcDataContext(conn) { Transaction = trans };
                using (dcDataContext cnn = db)
                {

                    var query = @"  SELECT	a.re_Numer AS fl_DokumentNumer, a.re_idTowaru AS fl_idTowaru, b.tw_Symbol AS fl_SymbolTowaru,b.tw_Nazwa AS fl_NazwaTowaru, a.re_IlosC AS fl_Ilosc,a.re_idJm AS fl_idJM, c.jm_Symbol AS fl_SymbolJM
                                , a.re_WartoscNetto AS fl_Netto, a.re_WartoscBrutto AS fl_Brutto, a.re_IdStawki AS fl_idVat, d.sv_Stawka AS fl_StawkaVat, a.re_CenaNetto fl_CenaNetto
                            , a.re_CenaBrutto AS fl_CenaBrutto FROM RE_RECHNG a
                            LEFT JOIN TW__Towar b ON a.re_IdTowaru=b.tw_Id
                            LEFT JOIN JM_JednMiar c ON a.re_IdJM=c.jm_Id
                            LEFT JOIN Sl_StawkaVat d ON a.re_IdStawki=d.sv_Id
                            WHERE a.re_DokumentId={0} ";

                    // Result columns are aliased to the fl_ names so that ExecuteQuery can map
                    // each row onto FiscalLines.
                    fiscalLines = cnn.ExecuteQuery<lormeVan.Set.Faktury.FiscalLines>(query, paragonId).ToList();
                }
            }
            catch (Exception)
            {
                fiscalLines = new List<lormeVan.Set.Faktury.FiscalLines>();
            }
            return fiscalLines;
        }

        /// <summary>
        /// Maps a shop payment name to a fiscal payment code in two steps: the Payments row for
        /// this setting and name gives payment_Fiscal, and that id is looked up in
        /// s_ustawienia.FiscalPayment for its SKU. No row, no fiscal id, no match or any error
        /// returns "0".
        /// </summary>
        public static string GetFiscalPayment(string payment, int UstawienieId, string ConnStr)
        {
            string res = "0";
            try
            {
                using (emow2s db = new emow2s(ConnStr))
                {
                    var xPayment = db.Payments.Where(a => a.payment_Setting == UstawienieId && a.payment_Name == payment).FirstOrDefault();
                    if (xPayment != null && xPayment.payment_Fiscal.HasValue)
                    {
                        var paymInvoice = s_ustawienia.FiscalPayment().Where(a => a.Id == xPayment.payment_Fiscal.Value).FirstOrDefault();
                        if (paymInvoice != null)
                        {
                            res = paymInvoice.SKU;
                        }
                    }
                }
            }
            catch (Exception)
            {
                res = "0";
            }
            return res;
        }

        /// <summary>
        /// Issues each checked receipt in xInvoice over one ERP connection. Each receipt gets its
        /// own transaction: AddReceipt, then an optional fiscal print, then commit, followed by the
        /// PDF, a physical print, the shop notice, a Documents row and a report line. A failed add
        /// or fiscal print rolls back only that receipt. Afterwards the report may be mailed and is
        /// written to the log file.
        /// </summary>
        public void export(BackgroundWorker worker)
        {
            Stopwatch sw = new Stopwatch();
            Stopwatch sw2 = new Stopwatch();
            sw.Start();
            sw2.Start();
            int priceId = 0;
            // Each price-list setting holds the price prefix followed by an id; removing the
            // prefix and parsing gives the id, and text that does not parse leaves 0.
            int.TryParse(uProdukty.PoziomCenowy.Replace(s_ustawienia.PricePrefix, string.Empty), out priceId);
            int cennikLeoId = 0;
            int.TryParse(uProdukty.CennikLEO.Replace(s_ustawienia.PricePrefix, string.Empty), out cennikLeoId);
            int CennikKontrahenta = 0;
            int.TryParse(uProdukty.CennikKontrahenta.Replace(s_ustawienia.PricePrefix, string.Empty), out CennikKontrahenta);

            // Order-side settings object; within this method only its SymbolWymuszonegoKontrahenta
            // is read back, where it carries the forced customer symbol for each receipt.
            lormeVan.Set.Zamowienia.DaneInput wejscieZamowieniaEmo = new lormeVan.Set.Zamowienia.DaneInput()
            {
                PrefixProdukt = uProdukty.PrefixProdukt,
                ZestawJezeliNieMa = uProdukty.ZestawJezeliNieMa,
                SymbolAutoSubiekt = uProdukty.SymbolAutoSubiekt,
                SymbolKosztowDostawy = uProdukty.SymbolKosztowDostawy,
                CompanyShopId = uProdukty.CompanyShopId,
                PaczkomatAdres = uProdukty.PaczkomatAdres,
                ExpAtrybuty = uProdukty.ExpAtrybut,
                ExpAtrybutyPola = uProdukty.ExpAtrybutPola,
                SeparatorAtrybutu = uProdukty.ExpAtrybut ? uProdukty.SeparatorAtrybutu : string.Empty,
                PoCzymSzykacProduktu = uProdukty.SklepSymbolProduktu,
                SaveMM = uProdukty.MM,
                ZamSklepInternetowy = uProdukty.ZamSklepInternetowy,
                MagazynGlowny = uProdukty.SubMagazyn,
                Miejsce = uProdukty.SubMiejsce,
                Pracownik = uProdukty.Pracownik,
                CzyNIPemail = uProdukty.KontrahentNIPmail,
                PracownikName = uProdukty.PracownikName,
                NowyDetal = uProdukty.NowyDetal,
                PustyNipDetal = uProdukty.PustyNipDetal,
                EdytujKontr = uProdukty.EdycjaKontr,
                NiedodawajProZam = uProdukty.NiedodawajProZam,
                BlokujZamProdukt = uProdukty.BlokujZamProdukt,
                PoziomCeny = priceId,
                KategoriaZam = uProdukty.ZamKategoria,
                SymbolToId = uProdukty.SymbolToId,
                AktualizujTelefon = uProdukty.AktualizujTelefon,
                TylkoAdresGlowny = uProdukty.TylkoAdresGlowny,
                FormaPlatnosci = uProdukty.SubPlatnosc,
                GrupaKontrahenta = uProdukty.GrupaKontrahenta,
                CzyPrefiks = uProdukty.SubPrefix,
                SubPrefiksNazwa = uProdukty.SubPrefixNazwa,
                WykluczeniaSkladnikow = uProdukty.WykluczeniaSkladnikow,
                MiejsceMM = uProdukty.SubMiejsce,
                CzyBrutto = uProdukty.SubZamBrutto,
                KurszSubiekta = uProdukty.KursSubiekt,
                PlatnoscKontrahenta = uProdukty.KontrahentPlatnosc,
                ReservationType = uProdukty.ReservationType,
                CzyAtrybutMagazyn = uProdukty.ExpAtrybutMagazyn,
                PolePlatnosci = uProdukty.PolePlatnosc,
                RozbijKomplet = uProdukty.RozbijSkladniki,
                SzukajPoEAN = uProdukty.szukajPoKodzieEAN,
                CzyJednostkaSubiekta = uProdukty.JMzSubiekt,
                RabatUst = uProdukty.SubRabatKlienta,
                StatusZam = uProdukty.StatusPrzyjecia,
                CzyRabatLEO = uProdukty.RabatyLEO,
                CennikLEO = cennikLeoId,
                PodmienMagazyn = uProdukty.PodmienMagazyn,
                VATzSubiektGT = uProdukty.VATzSubiekt,
                ZamUpdate = uProdukty.ZamUpdate,
                PoziomKontrahenta = uProdukty.KontrahentPoziom,
                ZamZaliczka = uProdukty.ZamZaliczka,
                CzyNIPUE = false,
                IdProgramu = this.IdProgramu,
                IdUstawienia = this.IdUstawienia,
                EmoBaza = Form1.GetEmoDatabase(),
                PolePlatnosc = false,
                ZamBezPlatnosci = uProdukty.ZamBezPlatnosci,
                UslugaJednorazowaJezeliNieMa = uProdukty.UslugaJednorazowaJezeliNieMa,
                JednorazowaSymboldoOpisu = uProdukty.JednorazowaSymboldoOpisu,
                Dieta = uProdukty.Dieta,
                KontrahentJednorazowy = uProdukty.KontrahentJednorazowy,
                KontrahentFirmaImieNazwisko = uProdukty.KontrahentFirmaImieNazwisko,
                ebayNick = uProdukty.ebayNick,
                ebayPochodzenie = uProdukty.ebayPochodzenie,
                CennikKontrahenta = CennikKontrahenta,
                DostawcaOdbiorca = uProdukty.DostawcaOdbiorca,
                ExceededSymbol = uProdukty.ExceededSymbol,
                Oddzial = uProdukty.SubOddzial,
                TranslacjaJednostkiMiar = uProdukty.TranslacjaJednostekMiar,
                GroupOrders = uProdukty.PodmienMagazyn,
                MontazKompletow = uProdukty.MontazKompletow,
                MontazKompletowPodKonfig = uProdukty.MontazKompletowPodKonfig,
                RozbijZamNaPodstawieZaawansRotacji = uProdukty.RozbijZamNaPodstawieZaawansRotacji
            };

            // Progress counter that counts every receipt in xInvoice, issued or not, so the last
            // receipt reports the full count.
            int g = 1;
            // Dictionaries loaded once per export for this setting: shop deliveries, the status
            // map and the payment map, along with print templates and status-specific printers.
            s_zam.OneLoad nDataLoad = new s_zam.OneLoad(this.IdUstawienia, ConnStrEmo, evLog);
            List<Delivery> s_sposobwysylki = nDataLoad.GetDeliveries();
            /* słownik wysyłek w sklepie */
            List<lormeVan.Set.Faktury.ERPPayment> CurrentPaymens = new List<lormeVan.Set.Faktury.ERPPayment>();
            List<lormeVan.Set.Faktury.WzorzecWydruku> wzorce = sklep_invoice.GetWzorceWydrukow(IdUstawienia);
            List<statusy> printers = sklep_invoice.GetPrinter(this.IdUstawienia);
            int statusOrderChangeId = uProdukty.ReceiptChangeStatus;
            List<statusy> mapaStatus = nDataLoad.GetMapaStatus();
            /* mapa wszystkich statusów */
            List<Payment> MapaPayments = nDataLoad.GetPaymentDict();
            string symbolWymuszonegoKontrahenta = uProdukty.SymbolWymuszonegoKontrahenta;
            bool czyWymusicSymbolKontrahenta = uProdukty.CzyWymusicSymbolKontrahenta;
            bool czyWymusicSymbolBezNip = uProdukty.CzyWymusicSymbolBezNip;
            int UzytkownikId = uProdukty.UzytkownikId;

            // A zero user id is replaced by a fixed id, which the template printout request below
            // uses.
            if (UzytkownikId == 0)
            {
                UzytkownikId = 3000001;
            }

            bool showPrintInvoice = uProdukty.DebugPrintInvoice;

            // sw times the setup and then the connection step, each logged under ErrorLogCmd; sw2
            // times the whole export.
            sw.Stop();
            if (uProdukty.ErrorLogCmd) { evLog.WriteEntry(String.Format("zdefiniowanie: {0}", sw.Elapsed.TotalSeconds), EventType.Information); }
            sw.Start();

            // The connection type follows the ERP program id. It is disposed when execution leaves
            // this block, including through an early return on cancel.
            using (lormeVan.Set.Connection.iConnection conn = lormeVan.Set.Fabryka.GetConn(IdProgramu))
            {
                conn.Dane = new lormeVan.Set.Connection.Wejcie()
                {
                    AppConfig = new DbConfigParameters(),
                    DefaultConfig = new DbConfigParametersDefault(),
                    IdUstawienia = IdUstawienia
                };
                if (conn.Open())
                {
                    sw.Stop();
                    if (uProdukty.ErrorLogCmd) { evLog.WriteEntry(String.Format("convert conn: {0}", sw.Elapsed.TotalSeconds), EventType.Information); }

                    int sklepUrzadzenieFiskalne = uProdukty.ReceiptUrzadzenieFiskalne;
                    int sklepUrzadzenieFiskalneMarka = uProdukty.ReceiptFiscalBrand;

                    // The BWS file check is read once here for the per-receipt queue block; the
                    // queue calls inside that block check it again.
                    var BWS = Form1.CheckFileBWS(IdUstawienia);                    
                    using (emow2s db = new emow2s(ConnStrEmo))
                    {
                        db.Database.CommandTimeout = 0;
                        foreach (ixraLio.Eksport.Interface.Documents.Order zDok in xInvoice)
                        {
                            bool ERR = false;
                            int evErr = 0;
                            // Rows are found by receipt id; a receipt with no row, or with an
                            // unchecked row, is reported as 'Anulowany' with Error false.
                            Viewer z = xViewer.Where(a => a.Id == zDok.receipt_id).FirstOrDefault();

                            if (z != null && z.Import)
                            {
                                // A pending cancel leaves export at once, before this receipt
                                // starts, so neither the report mail nor the log file below is
                                // produced for this run.
                                if (worker.CancellationPending) { return; }
                                try
                                {
                                    // Each receipt runs in its own transaction on the shared
                                    // connection. Commit happens only after AddReceipt and the
                                    // fiscal print succeed; every other outcome rolls back.
                                    conn.BeginTransaction();
                                    
                                    // The receipt service shares the connection and transaction,
                                    // so everything it writes commits or rolls back together with
                                    // this receipt.
                                    lormeVan.Set.Faktury.IFaktura receipt = lormeVan.Set.Fabryka.GetInvoice(IdProgramu);
                                    receipt.Conn = conn.Dane.Conn;
                                    receipt.Trans = conn.Dane.Trans;

                                    receipt.Dane = new lormeVan.Set.Connection.Wejcie()
                                    {
                                        AppConfig = new DbConfigParameters(),
                                        DefaultConfig = new DbConfigParametersDefault(),
                                        IdUstawienia = IdUstawienia,
                                        evLog = evLog,
                                        ErrorLogCmd = uProdukty.ErrorLogCmd                                            
                                    };

                                    DbConfigParameters DbParam = new DbConfigParameters();

                                    // GetUwagi builds the document note and the custom fields from
                                    // the order inside the transaction; the Invoice takes them as
                                    // Message, Uwaga and PolaWlasne.
                                    sklep_invoice.Uwagi Uwagi_paragon = sklep_invoice.GetUwagi(zDok.OrderEmo, conn.GetSQLConn(), (SqlTransaction)conn.Dane.Trans, IdUstawienia, false, true, uProdukty.KontrahentFirmaImieNazwisko);

                                    string platnoscParagon = zDok.payment_method;

                                    string doInfoOrderPayment = string.Empty;

                                    // The payment is the receipt's own method unless
                                    // ReceiptPayFromOrder is on and the order has payment text;
                                    // for example, a receipt method A with order text B gives B.
                                    if (uProdukty.ReceiptPayFromOrder && zDok.OrderEmo != null && !string.IsNullOrWhiteSpace(zDok.OrderEmo.PlatnoscTekst)) { platnoscParagon = zDok.OrderEmo.PlatnoscTekst; }

                                    if (zDok.OrderEmo != null && !string.IsNullOrWhiteSpace(zDok.OrderEmo.PlatnoscTekst)) { doInfoOrderPayment = zDok.OrderEmo.Dok_DostawaTekst; }

                                    // The ERP payment id is resolved for that name inside the
                                    // transaction, passing 'Przelew' and the order's delivery text
                                    // along as well.
                                    int paymentId = sklep_invoice.GetPaymentId(conn.GetSQLConn(), (SqlTransaction)conn.Dane.Trans, IdUstawienia, platnoscParagon, "Przelew", doInfoOrderPayment, 3);

                                    // wymuszenie symbolu kontrahenta
                                    wejscieZamowieniaEmo.SymbolWymuszonegoKontrahenta = null;
                                    // Forcing applies whenever it is on, except for a receipt with
                                    // an invoice NIP while czyWymusicSymbolBezNip is set; with
                                    // both flags on, such a receipt keeps its own customer. The
                                    // forced symbol is reset first, so a value from the previous
                                    // receipt never carries over.
                                    if ((czyWymusicSymbolKontrahenta && string.IsNullOrEmpty(zDok.invoice_nip)) || (czyWymusicSymbolKontrahenta && !string.IsNullOrEmpty(zDok.invoice_nip) && !czyWymusicSymbolBezNip))
                                    {
                                        // A per-payment company symbol, matched case-insensitively
                                        // on the payment name, beats the global forced symbol. A
                                        // receipt that skips this block gets no forced symbol.
                                        var pay = MapaPayments.Where(a => a.payment_Name.ToLower() == platnoscParagon.ToLower()).FirstOrDefault();
                                        if (pay != null && !string.IsNullOrEmpty(pay.payment_CompanyName))
                                        {
                                            wejscieZamowieniaEmo.SymbolWymuszonegoKontrahenta = pay.payment_CompanyName;
                                        }
                                        else
                                        {
                                            wejscieZamowieniaEmo.SymbolWymuszonegoKontrahenta = symbolWymuszonegoKontrahenta;
                                        }
                                    }

                                    // Invoice carries the whole receipt for AddReceipt: prices are
                                    // gross (CenyNetto false), the currency is PLN, and the
                                    // customer comes from the receipt's invoice fields plus the
                                    // order's phone and e-mail.
                                    lormeVan.Set.Faktury.Invoice Invoice = new lormeVan.Set.Faktury.Invoice
                                    {
                                        evLog = evLog,
                                        ErrorLogCmd = uProdukty.ErrorLogCmd,
                                        SymbolWymuszonegoKontrahenta = wejscieZamowieniaEmo.SymbolWymuszonegoKontrahenta,
                                        SearchEAN = uProdukty.szukajPoKodzieEAN,
                                        SearchHandlowy = uProdukty.SearchHandlowy,
                                        PolaWlasne = Uwagi_paragon.PolaWlasne,
                                        IsIndependent = uProdukty.IsIndependentReceipt,
                                        Miejscowosc = uProdukty.SubMiejsce,
                                        FirmaId = this.IdFirma,
                                        BlockDocumentsiIfProductNotExist = uProdukty.NiedodawajProZam,
                                        CurrentPaymens = CurrentPaymens,
                                        FiscalDevice = uProdukty.ReceiptUrzadzenieFiskalne,
                                        PriceId = uProdukty.ReceiptPriceId,
                                        ErpId = zDok.ErpId,
                                        Message = Uwagi_paragon.Tresc,
                                        ReceiptType = uProdukty.ReceiptType,
                                        Payment = platnoscParagon,
                                        PaymentId = paymentId,
                                        DefaultPayment = uProdukty.ReceiptDefaultPayment,
                                        Category = uProdukty.ReceiptCategory,
                                        CenyNetto = false,
                                        Currency = "PLN",
                                        TAXID = zDok.nip,
                                        Magazyn = uProdukty.ReceiptWarehouse,
                                        Oddzial = uProdukty.ReceiptDepartament,
                                        SkutekMagazynowy = uProdukty.ReceiptPostponeEffect,
                                        Numer = zDok.receipt_full_nr,
                                        Customer = new lormeVan.Set.Faktury.Customer()
                                        {
                                            Address = zDok.invoice_address,
                                            City = zDok.invoice_city,
                                            CompanyName = zDok.invoice_company,
                                            Country = zDok.invoice_country,
                                            FullName = zDok.invoice_fullname,
                                            Id = zDok.receipt_id,
                                            PostalCode = zDok.invoice_postcode,
                                            TAXID = zDok.invoice_nip,
                                            Phone = zDok.OrderEmo.F_Telefon,
                                            Email = zDok.OrderEmo.F_Mail
                                        },
                                        Lines = new List<lormeVan.Set.Faktury.Lines>(),
                                        Uwaga = Uwagi_paragon.Tresc,
                                        UserId = uProdukty.UzytkownikId,
                                        PracownikId = uProdukty.Pracownik
                                    };


                                    foreach (ixraLio.Eksport.Interface.Documents.Product l in zDok.products)
                                    {
                                        bool isService = false;
                                        string tax;

                                        // Lines with no SKU, or with 'remote', are matched to a
                                        // shop delivery. A match puts the delivery's SKU on the
                                        // line; without one, CzyUsluga decides whether the line is
                                        // a service.
                                        if (string.IsNullOrEmpty(l.sku) || l.sku.ToLower() == "remote")
                                        {
                                            lormeVan.Set.Produkty.iProdukty _prod = lormeVan.Set.Fabryka.GetProdukt(IdProgramu);

                                            _prod.Conn = conn.Dane.Conn;
                                            _prod.Trans = conn.Dane.Trans;

                                            // GetTax turns the rate and the invoice country into
                                            // the tax code used for the delivery match; a null
                                            // rate counts as 0.
                                            tax = _prod.GetTax(string.Empty, l.tax_rate ?? 0, zDok.invoice_country);

                                           _prod = null;

                                            // A delivery matches when its name occurs in the line
                                            // name and its tax code equals the computed one,
                                            // compared case-insensitively; the first match wins.
                                            Delivery delivery = s_sposobwysylki.Where(a => l.name.Contains(a.delivery_Name) && !string.IsNullOrEmpty(a.delivery_TAX) && a.delivery_TAX.ToLower() == tax.ToLower()).FirstOrDefault();

                                            if (delivery != null && !string.IsNullOrEmpty(delivery.delivery_SKU))
                                            {
                                                l.sku = delivery.delivery_SKU;
                                            }
                                            else if (sklep_invoice.CzyUsluga(l.sku))
                                            {
                                                isService = true;
                                            }
                                        }

                                        // VAT is stored as a fraction, so a tax_rate of 23 gives
                                        // 0.23 and null gives 0; a blank unit becomes 'szt'.
                                        Invoice.Lines.Add(
                                            new lormeVan.Set.Faktury.Lines
                                            {
                                                IsService = isService,
                                                EAN = l.ean,
                                                Gross = l.price_brutto,
                                                Name = l.name,
                                                Qty = l.quantity,
                                                VAT = ((l.tax_rate ?? 0) / 100),
                                                Unit = !string.IsNullOrEmpty(l.unit) ? l.unit : "szt",
                                                SKU = l.sku
                                            });
                                    }
                                    // The database credentials from DbConfigParameters are
                                    // decrypted with CryptoDES and handed to the receipt service.
                                    receipt.ConnectionInfo = new lormeVan.Set.Zamowienia.ConnectionInfo
                                    {
                                        AppPassword = bralaVik.Cryptography.CryptoDES.Decrypt(DbParam.AppPassword, "CRYPTO_KEY_PLACEHOLDER"),
                                        AppUserName = bralaVik.Cryptography.CryptoDES.Decrypt(DbParam.AppUserName, "CRYPTO_KEY_PLACEHOLDER"),
                                        DatabaseName = DbParam.DatabaseName,
                                        IsWindowsAuthentication = DbParam.IsWindowsAuthentication,
                                        Password = bralaVik.Cryptography.CryptoDES.Decrypt(DbParam.Password, "CRYPTO_KEY_PLACEHOLDER"),
                                        Server = DbParam.Server,
                                        UserName = bralaVik.Cryptography.CryptoDES.Decrypt(DbParam.UserName, "CRYPTO_KEY_PLACEHOLDER"),
                                        Przekazano = true
                                    };
                                    // AddReceipt writes the receipt into the ERP. Its Message
                                    // supplies Result, Id, the number in Msg, IsExist, EventID and
                                    // the WZ and SU data used by the printout below.
                                    lormeVan.Set.Faktury.Message result = receipt.AddReceipt(Invoice);

                                    // PrintOut starts as a success, so when no fiscal print
                                    // happens (existing document or no device) the receipt still
                                    // commits.
                                    lormeVan.Set.Faktury.Message PrintOut = new lormeVan.Set.Faktury.Message { Result = true, Msg = "jaki przebieg" };

                                    bool paymond = false;

                                    if (result.Result)
                                    {
                                        // A status-specific printer entry overrides device, brand
                                        // and the status sent back to the shop. Each receipt
                                        // starts from the configured values.
                                        sklepUrzadzenieFiskalne = uProdukty.ReceiptUrzadzenieFiskalne;
                                        sklepUrzadzenieFiskalneMarka = uProdukty.ReceiptFiscalBrand;
                                        statusOrderChangeId = uProdukty.ReceiptChangeStatus;
                                        statusy checkPrinter = printers.Where(a => a.st_SklepId == zDok.OrderEmo.Status).FirstOrDefault();

                                        if (checkPrinter != null)
                                        {
                                            if (checkPrinter.st_PABrand.HasValue && checkPrinter.st_PABrand > 0) sklepUrzadzenieFiskalneMarka = checkPrinter.st_PABrand.Value;
                                            if (checkPrinter.st_PaDevice.HasValue && checkPrinter.st_PaDevice > 0) sklepUrzadzenieFiskalne = checkPrinter.st_PaDevice.Value;
                                            if (checkPrinter.st_AfterReceipt.HasValue && checkPrinter.st_AfterReceipt > 0)
                                            {
                                                statusy mapStatus = mapaStatus.Where(a => a.st_Id == checkPrinter.st_AfterReceipt.Value).FirstOrDefault();
                                                if (mapStatus != null && mapStatus.st_SklepId.HasValue && mapStatus.st_SklepId.Value > 0)
                                                {
                                                    statusOrderChangeId = mapStatus.st_SklepId.Value;
                                                }
                                            }
                                        }

                                        // Print templates of document type 21 in the receipt's
                                        // currency; when online receipts are off, the first one's
                                        // Wzorzec is used for the PDF.
                                        List<lormeVan.Set.Faktury.WzorzecWydruku> MyWzorce = wzorce.Where(a => a.TypDokumentu.GetValueOrDefault() == 21 && a.Waluta == Invoice.Currency).ToList();

                                        // ReceiptPrinter names the printer for the PDF; an empty
                                        // value or '-wybierz-' means no physical print.
                                        string draftoutInvoice = uProdukty.ReceiptPrinter;

                                        // A fiscal print runs only for a newly added document with
                                        // a configured device: the lines are read back from the
                                        // ERP inside the transaction, and the receipt's payment
                                        // name is mapped to a fiscal code.
                                        if (!result.IsExist && sklepUrzadzenieFiskalne > 0)
                                        {
                                            // print
                                            var fiscalLines = GetFiscalLines(result.Id, (SqlConnection)conn.Dane.Conn, (SqlTransaction)conn.Dane.Trans);
                                            // płatność
                                            var payid = GetFiscalPayment(zDok.payment_method, IdUstawienia, ConnStrEmo);
                                            PrintOut = receipt.PrintReceipt(new lormeVan.Set.Faktury.ReceiptPrintInput
                                            {
                                                IsDetailInvoice = false,
                                                Lines = fiscalLines,
                                                DokId = result.Id,
                                                Printer = sklepUrzadzenieFiskalne,
                                                Time = uProdukty.TimeReceipt,
                                                PrintName = draftoutInvoice,
                                                ReceiptType = uProdukty.ReceiptType,
                                                WybranyWzorzec = MyWzorce,
                                                PaymentFiscalId = payid,
                                                PaymentFiscalName = zDok.payment_method,
                                                NIP = zDok.nip,
                                                BrandDevice = sklepUrzadzenieFiskalneMarka,
                                                NumberReceipt = result.Msg
                                            });
                                        }


                                        // The commit waits for a successful or skipped fiscal
                                        // print, so a failed print leaves no ERP receipt behind.
                                        if (PrintOut.Result)
                                        {
                                            // The steps after this commit (PDF, print, shop
                                            // notice, Documents row) cannot be rolled back with
                                            // it.
                                            conn.Commit();

                                            // The PDF comes from ParagonReport when online
                                            // receipts are on, otherwise from the first template
                                            // through PrintInvoice; when neither applies,
                                            // ContentFile keeps whatever PrintOut already holds.
                                            if (uProdukty.IsReceiptOnline)
                                            {
                                                PrintOut.ContentFile = ixraLio.Helpers.ParagonReport.GetPDF(uProdukty.ReceiptHeaders, PrintOut.Lines, PrintOut.FiskalNumerDoc, 
                                                    PrintOut.DeviceSerial, result.DevicePay);
                                            }
                                            else if (MyWzorce.Count > 0)
                                            {
                                                int? dok = MyWzorce.FirstOrDefault().Wzorzec;
                                                lormeVan.Set.Faktury.Message printRaportInvoice = receipt.PrintInvoice(new lormeVan.Set.Faktury.IvoicePrintInput
                                                {
                                                    IdUstawienia = IdUstawienia,
                                                    InvoiceNumber = result.Msg,
                                                    PDFPath = DbParam.PDFPath,
                                                    AppPath = DbParam.AppPath,
                                                    IdFirmy = this.IdFirma,
                                                    IdMagazynu = uProdukty.InvoiceWarehouse,
                                                    IdRaportu = dok.GetValueOrDefault(),
                                                    IdRaportuWZ = 0,
                                                    WZId = result.WZId,
                                                    NumerWZ = result.NumerWZ,
                                                    SUId = result.SUId,
                                                    IdUzytkownika = UzytkownikId,
                                                    IdDokumentu = result.Id,
                                                    PrintName = draftoutInvoice,
                                                    WybranyWzorzec = MyWzorce,
                                                    DebugPrint = showPrintInvoice,
                                                    WindowsUserName = Environment.UserName
                                                });
                                                // A failed template printout only writes a warning;
                                                // the receipt stays committed.
                                                if (printRaportInvoice.Result)
                                                {
                                                    PrintOut.ContentFile = printRaportInvoice.ContentFile;
                                                }
                                                else
                                                {
                                                    evLog.WriteEntry(printRaportInvoice.Msg, EventLogEntryType.Warning);
                                                }

                                                if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry(printRaportInvoice.OutDebugMsg, EventLogEntryType.Information);
                                                }
                                            }

                                            // A physical print needs a newly added document, a
                                            // chosen printer and PDF content.
                                            if (!result.IsExist && 
                                                !String.IsNullOrEmpty(draftoutInvoice) && 
                                                draftoutInvoice != "-wybierz-" && 
                                                PrintOut.ContentFile != null)
                                            {
                                                if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry("Przed wydrukiem dokumentu ok: " + draftoutInvoice, bralaVik.Helpers.New.EventType.Information);
                                                }
                                                PrintPDF.PrintFile(PrintOut.ContentFile, draftoutInvoice, evLog);
                                                if (uProdukty.ErrorLogCmd)
                                                {
                                                    evLog.WriteEntry("Po wydruku dokumentu ok: " + draftoutInvoice, bralaVik.Helpers.New.EventType.Information);
                                                }
                                            }
                                            // The shop notice carries the PDF only when
                                            // IsSendShopReceipt is on, along with the ERP number
                                            // and id and the status to set, statusOrderChangeId. A
                                            // missing order number is sent as 'No more
                                            // information'.
                                            paymond = makeOrderMsg(new ixraLio.Eksport.Interface.Documents.InputReceipt
                                            {
                                                ContentFile = (uProdukty.IsSendShopReceipt ? PrintOut.ContentFile : null),
                                                date = DateTime.Now,
                                                printer_error = (PrintOut.Result ? false : true),
                                                receipt_id = zDok.receipt_id,
                                                receipt_nr = result.Msg,
                                                ErpNumber = result.Msg,
                                                ErpID = result.Id,
                                                OrderStatus = statusOrderChangeId,
                                                order_id = zDok.order_id,
                                                document_name = "sell",
                                                order_number = ((zDok.OrderEmo != null && zDok.OrderEmo.Numer != null && !string.IsNullOrEmpty(zDok.OrderEmo.Numer)) ? zDok.OrderEmo.Numer : "No more information")
                                            });

                                            // The Documents row marks this receipt as done: the
                                            // next load finds it through doc_TypeId 1 and
                                            // dok_NumberId, and gives it no grid row.
                                            var d = new List<Document> { new Document() { doc_Number = zDok.receipt_full_nr, doc_SklepId = this.IdUstawienia, doc_TypeId = 1, dok_Date = DateTime.Now, dok_NumberId = zDok.receipt_id, dok_SubiektId = result.Id, dok_ERPNumber = result.Msg, dok_ShopOrderID = zDok.order_id, doc_HostName = Form1.HostName(), doc_Version = Form1.GetAppVersion() } };

                                            db.BulkInsert(d);

                                            // ZmienEksport runs only when the shop accepted the
                                            // notice.
                                            if (paymond)
                                            {
                                                wapro2sklep.model.Method2Model.ZmienEksport(result.Id, false, this.IdUstawienia, ConnStrEmo);
                                            }

                                            // In this branch result.Result is true, so the message
                                            // starts as 'Faktura'; any printer message other than
                                            // 'debug' replaces it.
                                            string komunikat = result.Result ? "Faktura" : result.Msg;

                                            if (!String.IsNullOrEmpty(PrintOut.Msg) && PrintOut.Msg.ToLower() != "debug")
                                            {
                                                komunikat = PrintOut.Msg;
                                            }

                                            // The customer shown is the company name, falling back
                                            // to the full name. The shop receipt and the ERP
                                            // Invoice are both stored as JSON, and the PDF as
                                            // base64.
                                            xReport.Add(new RaportReceipt() { OrderId = zDok.order_id, Error = (result.Result ? false : true), Faktura = (result.Result ? result.Msg : string.Empty), Sklep = zDok.receipt_full_nr, Id = result.Id, Klient = (!String.IsNullOrEmpty(zDok.invoice_company) ? zDok.invoice_company : zDok.invoice_fullname), Komunikat = komunikat, Drukarka = (PrintOut == null || !PrintOut.Result ? false : true), Potwierdzenie = paymond, Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok), ERP = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(Invoice), Base64 = PrintOut.ContentFile == null ? null : Convert.ToBase64String(PrintOut.ContentFile) });
                                        }
                                        else
                                        {
                                            // A failed fiscal print rolls back the receipt and
                                            // sets ERR, which the queue handling below reads.
                                            errMsg = string.Format("{0}: {1}", zDok.receipt_full_nr, PrintOut.Msg);
                                            ERR = true;
                                            conn.Rollback();
                                            evLog.WriteEntry(errMsg, EventLogEntryType.Error);

                                            xReport.Add(new RaportReceipt() { Id = 0, OrderId = zDok.order_id, Potwierdzenie = false, Drukarka = false, ERP = string.Empty, Faktura = string.Empty, Sklep = zDok.receipt_full_nr, Klient = zDok.invoice_fullname, Error = true, Komunikat = errMsg, Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok) });
                                        }
                                        evErr = result.EventID;
                                    }
                                    else
                                    {

                                        // AddReceipt failed: the transaction is rolled back and
                                        // the reason is logged and reported.
                                        errMsg = string.Format("{0}: {1}", zDok.receipt_full_nr, result.Msg);
                                        ERR = true;
                                        conn.Rollback();
                                        evLog.WriteEntry(errMsg, EventLogEntryType.Error);

                                        xReport.Add(new RaportReceipt() { Id = 0, OrderId = zDok.order_id, Potwierdzenie = false, Drukarka = false, ERP = string.Empty, Faktura = string.Empty, Sklep = zDok.receipt_full_nr, Klient = zDok.invoice_fullname, Error = true, Komunikat = errMsg, Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok) });
                                    }
                                    evErr = result.EventID;
                                }
                                catch (Exception ex)
                                {
                                    // An exception anywhere in this receipt triggers a rollback
                                    // and a report line with the stack trace; the loop continues
                                    // with the next receipt.
                                    conn.Rollback();
                                    xReport.Add(new RaportReceipt() { Id = 0, OrderId = zDok.order_id, Potwierdzenie = false, Drukarka = false, ERP = string.Empty, Faktura = string.Empty, Sklep = zDok.receipt_full_nr, Klient = zDok.invoice_fullname, Error = true, Komunikat = string.Format("{0} {1} {2}", ex.Message, Environment.NewLine, ex.StackTrace), Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok) });
                                    if (evLog != null) { evLog.WriteEntry(string.Format("{0} {1}", zDok.receipt_full_nr, ex.Message), EventLogEntryType.Error); }
                                }
                                // Queue handling for each checked receipt under BWS: success
                                // confirms queue type 2. On error, CheckEvent(evErr) chooses
                                // between confirming the entry and setting it again as
                                // 'ordersexport'.
                                if (BWS)
                                {
                                    string OrderId = s_zam.getOrderID(new s_zam.WhatNumber { GUID = zDok.OrderEmo.GUID, OrderId = zDok.OrderEmo.Id, OrderNumber = zDok.OrderEmo.Numer, Webserwis = uWebserwis.typWebserwisu });
                                   
                                    if (ERR)
                                    {
                                        if (sklep_invoice.CheckEvent(evErr))
                                        {
                                            if (Form1.CheckFileBWS(IdUstawienia))
                                            { Form1.ConfirmQueue(OrderId, 2, IdUstawienia); }
                                        }
                                        else
                                        {
                                            if (Form1.CheckFileBWS(IdUstawienia))
                                            { Form1.SetQueue("ordersexport", OrderId, IdUstawienia, string.Empty); }
                                        }
                                    }
                                    else
                                    {
                                        if (Form1.CheckFileBWS(IdUstawienia))
                                        { Form1.ConfirmQueue(OrderId, 2, IdUstawienia); }
                                    }
                                }

                            }
                            else
                            {
                                // Unchecked or missing rows become 'Anulowany' report lines with
                                // Error false.
                                xReport.Add(new RaportReceipt() { Id = 0, OrderId = zDok.order_id, Potwierdzenie = false, Drukarka = false, ERP = string.Empty, Faktura = string.Empty, Sklep = zDok.receipt_full_nr, Klient = zDok.invoice_fullname, Error = false, Komunikat = "Anulowany " + zDok.receipt_full_nr, Shop = ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(zDok) });
                            }
                            // Reports g, the count of handled receipts, rather than a percentage;
                            // bWexport_ProgressChanged converts it.
                            bWexport.ReportProgress(g);
                            g++;
                        }
                        ;
                    }
                }

                else
                {
                    // The connection did not open: the error goes to the log file, and every
                    // receipt is reported, as an error when checked and as 'Anulowany' otherwise.
                    errMsg = conn.ErrMsg; try
                    {
                        Loguj(errMsg);
                        foreach (ixraLio.Eksport.Interface.Documents.Order item in xInvoice)
                        {
                            if (xViewer.Where(a => a.Id == item.receipt_id).FirstOrDefault().Import)
                            {
                                xReport.Add(new RaportReceipt() { Id = 0, OrderId = item.order_id, Potwierdzenie = false, Drukarka = false, ERP = string.Empty, Faktura = string.Empty, Sklep = item.receipt_full_nr, Klient = item.invoice_fullname, Error = true, Komunikat = errMsg, Shop = null });
                            }
                            else
                            {
                                xReport.Add(new RaportReceipt() { Id = 0, OrderId = item.order_id, Potwierdzenie = false, Drukarka = false, ERP = string.Empty, Faktura = string.Empty, Sklep = item.receipt_full_nr, Klient = item.invoice_fullname, Error = false, Komunikat = "Anulowany " + item.receipt_full_nr, Shop = null });
                            }
                        }
                    }
                    catch (Exception s)
                    {
                        if (evLog != null)
                        {
                            evLog.WriteEntry("Loguj: " + s.Message, EventLogEntryType.Error);
                        }
                    }
                }
            }

            try
            {
                // With SendReceiptReport on, the mail contains all lines, or only the error lines
                // when SendOrdersErrorReport is on; when there are no error lines, nothing is
                // sent.
                if (uProdukty.SendReceiptReport && xReport != null && xReport.Count > 0)
                {
                    if (uProdukty.SendOrdersErrorReport)
                    {
                        var rp = xReport.Where(a => a.Error == true).ToList();
                        if (rp.Count > 0) { SendRaport(rp); }
                    }
                    else { SendRaport(xReport); }
                }
                // The whole report is written as JSON to a new log file whether or not a mail was
                // sent.
                Loguj(ixraLio.Helpers.ConversionHelper.JsonSerializator.SerializeObject(xReport));
                
            }
            catch (Exception l)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Błąd drukowania: " + l.Message, EventLogEntryType.Error);
                }
            }
            sw2.Stop();
            if (uProdukty.ErrorLogCmd) { evLog.WriteEntry(String.Format("drukowanie: {0}", sw2.Elapsed.TotalSeconds), EventType.Information); }
            // Reset here only on a normal finish; after a cancel the flag stays true, so the
            // completion handler opens no report window.
            przerwij = false;
        }

        /// <summary>
        /// Mails the report as an HTML table using the SMTP settings in uSMTP. Text cells are
        /// HTML-encoded, and the 'Faktura wystawiona' column shows TAK when Error is false and NIE
        /// otherwise. A failed send is only logged.
        /// </summary>
        private void SendRaport(List<RaportReceipt> report)
        {
            ixraLio.ERP.email newMail = new ixraLio.ERP.email(this.uSMTP.Pwd, this.uSMTP.User, this.uSMTP.Mail, this.uSMTP.Host, this.uSMTP.To, this.uSMTP.SMTPSSL, this.uSMTP.SMTPTLS, this.uSMTP.Port);
            newMail.Subject = "Raport pobrania dokumentów ";
            newMail.isHTML = true;
            string m = "<table cellpadding=\"2\" cellspacing=\"1\">";
            m += String.Format("<tr><th>Id</th><th>Nr dokumentu</th><th>Nabywca</th><th>Komunikat</th><th>Faktura wystawiona</th><th>Nr w sklepie</th></tr>");
            foreach (RaportReceipt i in report)
            {
                m += String.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", i.Id, System.Net.WebUtility.HtmlEncode(i.Faktura), System.Net.WebUtility.HtmlEncode(i.Klient), System.Net.WebUtility.HtmlEncode(i.Komunikat), (i.Error ? "NIE" : "TAK"), System.Net.WebUtility.HtmlEncode(i.Sklep));
            }
            m += "</table>";
            newMail.HTML = m;
            if (!newMail.Send(this.uSMTP.To))
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Error send raport: " + newMail.ErrMsg, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the load. With no errMsg it binds the grid and adds the
        /// fetched count to the title; on any error it closes the form, after a message box or, in
        /// background mode, an event-log entry.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (errMsg == string.Empty)
            {
                try
                {
                    dGVzam.DataSource = this.xViewer;
                    this.panel.Visible = true;
                    this.Text = this.Text + string.Format(" Ilość zamówień [{0}]", this.iloscZamowien);
                    // In background mode the form is disabled, with only the stop state set, and
                    // export starts immediately on the rows that were checked by default.
                    if (this.wTle)
                    {
                        this.butPrzerwa.Enabled = true;
                        this.butExport.Enabled = false;
                        this.bWexport.ReportProgress(1, "Eksportuje");
                        this.Enabled = false;
                        bWexport.RunWorkerAsync();
                    }
                    else
                    {
                        w_produkty.TimeAutoFilterDelay(this.dGVzam, 1000);
                    }
                }
                catch (Exception)
                {
                    // A failure while binding closes the form without showing a message.
                    this.panel.Visible = true;
                    this.butExport.Enabled = false;
                    this.Close();
                }
            }
            else
            {
                if (!this.wTle)
                {
                    MessageBox.Show(this, "Błąd pobrania dokumentów: " + Environment.NewLine + errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.butExport.Enabled = false;
                    this.Close();
                }
                else
                {
                    if (this.evLog != null) { this.evLog.WriteEntry("Błąd pobrania dokumentów: " + Environment.NewLine + errMsg, EventLogEntryType.Error); }
                    this.Close();
                }
            }
            // The waiting bar is stopped on every path, including after Close.
            radWaitingBar1.StopWaiting();
            radWaitingBar1.Visible = false;
        }

        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            export((BackgroundWorker)sender);
        }

        /// <summary>
        /// e.ProgressPercentage carries the handled count g, which is turned into a percentage of
        /// all receipts rounded to 2 decimals; for example, 3 of 8 gives 37.5 %. With no receipts
        /// nothing is shown.
        /// </summary>
        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;

            decimal progressPercentageResult = 0;
            int ilosc = xInvoice.Count();
            if (ilosc > 0)
            {
                progressPercentageResult = Math.Round(decimal.Divide(e.ProgressPercentage, ilosc) * 100, 2);
                radWaitingBar1.Text = string.Format("{0} %", progressPercentageResult);
                radWaitingBar1.ShowText = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread when export ends, whether it finished or was cancelled; the
        /// buttons return to their idle state either way.
        /// </summary>
        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            radWaitingBar1.StopWaiting();
            radWaitingBar1.Visible = false;

            // The report window gets xReport only after an export that was not stopped and is not
            // in background mode. Afterwards the grid is emptied and every row unchecked, so
            // another click on export finds nothing checked.
            if (!przerwij && !this.wTle)
            {
                s_zam_rap fReport = new s_zam_rap();
                fReport.MdiParent = this.MdiParent;
                fReport.xReportReceipt = this.xReport;
                fReport.Show();
                dGVzam.DataSource = null;
                dGVzam.Rows.Clear();
                foreach (Viewer x in xViewer) { x.Import = false; }
            }
            butExport.Enabled = true;
            butPrzerwa.Enabled = false;
            if (wTle)
            {
                Enabled = true;
                Close();
            }
        }

        /// <summary>
        /// Replaces the grid's own copy: only the current cell's value goes to the clipboard as
        /// text, and nothing is copied when the cell is empty.
        /// </summary>
        private void dGVzam_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;
            if (dGVzam.CurrentCell?.Value != null)
            {
                Clipboard.SetText(dGVzam.CurrentCell.Value.ToString());
            }
        }

        /// <summary>
        /// Disposing components also disposes the context menu, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the top row across both columns, with the export and
        /// stop buttons below. Grid columns bind to Viewer properties by FieldName, and all but
        /// Import and OrderPayment are read-only. Only bWexport reports progress and accepts
        /// cancellation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sklep_receipt));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.butPrzerwa = new System.Windows.Forms.Button();
            this.dGVzam = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zaznaczWszystkieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odznaczWszystkieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.butExport = new System.Windows.Forms.Button();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).BeginInit();
            this.dGVzam.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(879, 511);
            this.panel.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.butPrzerwa, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.dGVzam, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.butExport, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(879, 511);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // butPrzerwa
            // 
            this.butPrzerwa.Enabled = false;
            this.butPrzerwa.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwa.Image")));
            this.butPrzerwa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPrzerwa.Location = new System.Drawing.Point(443, 456);
            this.butPrzerwa.Margin = new System.Windows.Forms.Padding(4);
            this.butPrzerwa.Name = "butPrzerwa";
            this.butPrzerwa.Size = new System.Drawing.Size(180, 48);
            this.butPrzerwa.TabIndex = 0;
            this.butPrzerwa.Text = "Przerwij";
            this.butPrzerwa.UseVisualStyleBackColor = true;
            this.butPrzerwa.Click += new System.EventHandler(this.butPrzerwa_Click);
            // 
            // dGVzam
            // 
            this.dGVzam.AutoScroll = true;
            this.tableLayoutPanel1.SetColumnSpan(this.dGVzam, 2);
            this.dGVzam.ContextMenuStrip = this.contextMenuStrip1;
            this.dGVzam.Controls.Add(this.radWaitingBar1);
            this.dGVzam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVzam.EnableGestures = false;
            this.dGVzam.Location = new System.Drawing.Point(4, 4);
            this.dGVzam.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVzam.MasterTemplate.AllowAddNewRow = false;
            this.dGVzam.MasterTemplate.AllowCellContextMenu = false;
            this.dGVzam.MasterTemplate.AllowColumnChooser = false;
            this.dGVzam.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGVzam.MasterTemplate.AllowDeleteRow = false;
            this.dGVzam.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 100;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "Import";
            gridViewCheckBoxColumn1.HeaderText = "Import";
            gridViewCheckBoxColumn1.Name = "Import";
            gridViewCheckBoxColumn1.Width = 100;
            gridViewTextBoxColumn2.FieldName = "Numer";
            gridViewTextBoxColumn2.HeaderText = "Numer";
            gridViewTextBoxColumn2.Name = "Numer";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 150;
            gridViewDecimalColumn1.FieldName = "Kwota";
            gridViewDecimalColumn1.HeaderText = "Kwota";
            gridViewDecimalColumn1.Name = "Kwota";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 125;
            gridViewTextBoxColumn3.FieldName = "Waluta";
            gridViewTextBoxColumn3.HeaderText = "Waluta";
            gridViewTextBoxColumn3.Name = "Waluta";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 100;
            gridViewDateTimeColumn1.FieldName = "Data";
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn1.HeaderText = "Data";
            gridViewDateTimeColumn1.Name = "Data";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 150;
            gridViewTextBoxColumn4.FieldName = "Payment";
            gridViewTextBoxColumn4.HeaderText = "Payment";
            gridViewTextBoxColumn4.Name = "Payment";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 125;
            gridViewTextBoxColumn5.FieldName = "OrderPayment";
            gridViewTextBoxColumn5.HeaderText = "OrderPayment";
            gridViewTextBoxColumn5.Name = "OrderPayment";
            gridViewTextBoxColumn5.Width = 250;
            gridViewTextBoxColumn6.FieldName = "TaxNumber";
            gridViewTextBoxColumn6.HeaderText = "TaxNumber";
            gridViewTextBoxColumn6.Name = "TaxNumber";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 150;
            this.dGVzam.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewDecimalColumn1,
            gridViewTextBoxColumn3,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6});
            this.dGVzam.MasterTemplate.EnableFiltering = true;
            this.dGVzam.MasterTemplate.EnableGrouping = false;
            this.dGVzam.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVzam.Name = "dGVzam";
            this.dGVzam.Size = new System.Drawing.Size(871, 444);
            this.dGVzam.TabIndex = 2;
            this.dGVzam.ThemeName = "Windows8";
            this.dGVzam.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVzam_Copying);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zaznaczWszystkieToolStripMenuItem,
            this.odznaczWszystkieToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(172, 48);
            // 
            // zaznaczWszystkieToolStripMenuItem
            // 
            this.zaznaczWszystkieToolStripMenuItem.Name = "zaznaczWszystkieToolStripMenuItem";
            this.zaznaczWszystkieToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.zaznaczWszystkieToolStripMenuItem.Text = "Zaznacz wszystkie";
            this.zaznaczWszystkieToolStripMenuItem.Click += new System.EventHandler(this.zaznaczWszystkieToolStripMenuItem_Click);
            // 
            // odznaczWszystkieToolStripMenuItem
            // 
            this.odznaczWszystkieToolStripMenuItem.Name = "odznaczWszystkieToolStripMenuItem";
            this.odznaczWszystkieToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.odznaczWszystkieToolStripMenuItem.Text = "Odznacz wszystkie";
            this.odznaczWszystkieToolStripMenuItem.Click += new System.EventHandler(this.odznaczWszystkieToolStripMenuItem_Click);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(416, 102);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(88, 88);
            this.radWaitingBar1.TabIndex = 1;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(4, 456);
            this.butExport.Margin = new System.Windows.Forms.Padding(4);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(180, 48);
            this.butExport.TabIndex = 1;
            this.butExport.Text = "Eksportuj";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // sklep_receipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(879, 511);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "sklep_receipt";
            this.Text = "Paragony";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.sklep_receipt_Load);
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).EndInit();
            this.dGVzam.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
