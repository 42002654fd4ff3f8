/*
 * Lists recent ERP order documents whose status can be pushed to an online shop, lets the user
 * tick which rows to export, and sends each ticked status to the shop, optionally e-mailing the
 * customer and logging every accepted send. On load, bWload runs Zaladuj on a worker thread to
 * fill lStatuses, lFields and lShopStatus. bWload_RunWorkerCompleted then binds them to the grid
 * or, in background mode (wTle), starts bWexport at once. bWexport runs Export, which walks the
 * ticked rows, reports progress per row and fills lReport. Its completion handler shows the report
 * and then either closes the form (background) or reloads the list.
 */
using DocumentFormat.OpenXml;
using Telerik.WinControls.UI;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using lormeVan.Set.Zamowienia;
using ixraLio.ERP;
using ixraLio.ERP.baza;
using ixraLio.ERP.raporty.status;
using ixraLio.Eksport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.Entity.Migrations.Model;
using System.Data.Linq.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using wapro2sklep.model;
using zamowienia = ixraLio.ERP.baza.zamowienia;
using wyslane = wapro2sklep.model.wyslane;

namespace wapro2sklep.Formatki.Wapro
{
    public class w_statusy : RadForm
    {
        /// <summary>
        /// Background mode: problems go to the event log instead of message boxes, export starts
        /// right after loading, and the form closes once the export ends.
        /// </summary>
        public bool wTle;

        /// <summary>
        /// Selects the shop settings. It is the {0} placeholder of the document query and filters
        /// shop statuses, status-map rows and the log rows written by Export.
        /// </summary>
        public int IdUstawienia;

        /// <summary>
        /// Rebuilt at the start of each Export with one entry per row that got through the send
        /// step; passed to w_raport for display.
        /// </summary>
        private List<w_raport.Report> lReport = new List<w_raport.Report>();

        /// <summary>
        /// Grid data source, replaced wholesale by every Zaladuj; the grid edits the Export,
        /// StatusSklep and IsCompleted values of these objects directly.
        /// </summary>
        private List<SendStatus> lStatuses = new List<SendStatus>();

        /// <summary>
        /// Labels for the Pole1–Pole10 values: Export matches a field's SKU to the property name,
        /// case-insensitively, to build the remark.
        /// </summary>
        private List<Field> lFields = new List<Field>();

        /// <summary>
        /// Holds the message of the exception that stopped the last Zaladuj.
        /// </summary>
        private string errMsg = string.Empty;

        /// <summary>
        /// Stop flag read by Export before each row. The Przerwij button sets it, and the Eksportuj
        /// button clears it before a new run.
        /// </summary>
        private bool przerwij;

        /// <summary>
        /// Initial Export tick applied to every row on the next reload; the two context-menu items
        /// set it.
        /// </summary>
        private bool IsAll = true;

        /// <summary>
        /// Items of the "Status w sklepie" combo column: shop status id and name for this shop.
        /// </summary>
        private List<ixraLio.Eksport.Interface.Status.ShopStatus> lShopStatus = new List<ixraLio.Eksport.Interface.Status.ShopStatus>();

        private string typSklepu = string.Empty;

        private string raportPath = string.Empty;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.CheckBox chkRaport;

        private System.Windows.Forms.Button butExport;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private System.Windows.Forms.Button butPrzerwa;

        private Telerik.WinControls.UI.RadGridView dGVzam;

        private System.ComponentModel.BackgroundWorker bWload;

        private System.Windows.Forms.Panel panel;

        public System.ComponentModel.BackgroundWorker bWexport;

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;

        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;

        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        private System.Windows.Forms.ToolStripMenuItem zaznaczWszystkoToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem odznaczWszystkoToolStripMenuItem;

        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;

        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;

        public bralaVik.Rejestry.Helpers.SMS uSMS { get; set; }

        public EventLogHelper evLog { get; set; }

        /// <summary>
        /// Supplies the settings read by Zaladuj, Export and the load-completion check:
        /// status-mapping switch, day window, sub-warehouse, fallback final status, tags, remark
        /// fields and mail switch.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }

        public bralaVik.Rejestry.Helpers.Webserwis uWebserwis { get; set; }

        public bralaVik.Rejestry.Helpers.SMTP uSMTP { get; set; }

        /// <summary>
        /// Connection used for the document query, the field labels, the completion check, the
        /// customer e-mail lookup and the invoice-number lookup.
        /// </summary>
        private string ConnStr { get; set; }

        /// <summary>
        /// Connection used for shop status names, the status map, the SMS lookup and the inserted
        /// log rows.
        /// </summary>
        private string ConnStrEmo { get; set; }

        /// <summary>
        /// Stores only the connection strings. uProdukty, uWebserwis, uSMTP, uSMS and wTle must be
        /// set before the form loads, because the load and export code reads uProdukty without a
        /// null check.
        /// </summary>
        public w_statusy(string connStr, string connStrEmo)
        {
            InitializeComponent();
            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
        }

        /// <summary>
        /// Binds F1 help to a topic in Raporty.chm, starts the background load and shows the
        /// spinner over the whole panel. bWload_RunWorkerCompleted stops the spinner.
        /// </summary>
        private void w_statusy_Load(object sender, EventArgs e)
        {
            var helpProvider1 = new HelpProvider();
            helpProvider1.HelpNamespace = "Raporty.chm";
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(this, "w_statusy.htm");
            bWload.RunWorkerAsync();
            radWaitingBar1.Text = "wczytywanie statusów...";
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.StartWaiting();
        }

        /// <summary>
        /// Reports that there is nothing to send: interactively with a message box and a disabled
        /// Eksportuj button, in background mode with an event-log error. The caller closes the form
        /// afterwards.
        /// </summary>
        private void BrakStatusu()
        {
            if (!wTle)
            {
                MessageBox.Show(this, "Nie ma żadnych statusów do wysłania", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                butExport.Enabled = false;
            }
            else
            {
                evLog?.WriteEntry(@"Brak statusów", EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Runs on the bWload thread. It queries candidate documents and keeps only shop-linked
        /// rows whose type matches their completion state. It then drops duplicate documents, loads
        /// field labels, applies the IsAll tick and loads shop status names. Any exception is
        /// logged and stored in errMsg.
        /// </summary>
        public void Zaladuj()
        {
            try
            {
                using (emow2s emow2s = new emow2s(ConnStr))
                {
                    // A timeout of 0 lets the query run without a time limit.
                    emow2s.Database.CommandTimeout = 0;
                    bool statusMappingOn = uProdukty.WlaczMapowanieStatusow;
                    string cmdText = string.Empty;
                    bool wyslij = uProdukty.wysylajTylkozeSklepZamoCheckBox;
                    // Day window as a negative offset. InvoicesFromBefore 0 gives 7, so -7; a
                    // value of 30 gives -30. It fills {2}, the lower bound compared with
                    // DATEDIFF(day, GETDATE(), wofData).
                    int daysBack = -(uProdukty.InvoicesFromBefore == 0 ? 7 : uProdukty.InvoicesFromBefore);
                    // With mapping on, the query is built inline. {1} inserts the SubMagazyn text
                    // after "from dokumentMag", and {3} sets @archiWFMAG, which picks the Pole,
                    // date and parcel columns from alias w or w2. TypeStatus becomes 1 when the
                    // joined value is null or 0.
                    if (statusMappingOn)
                    {
                        cmdText = string.Format("declare @archiWFMAG BIT = {3}; select distinct wofMag as Magazyn, wofSymbol as 'Numer', wofPlatnosc as 'Status', case isnull(xlzWaproEmail, 0) when 0 then 1 else xlzWaproEmail end as TypeStatus, wofID as Identyfikator, wofBaseSymbol as 'NumberBase', case when wofExternalNumber <> '' then wofExternalNumber else wofSymbol end as SklepNumer, sm_SklepID as SklepID, sm_Status as SklepIDStatus, case @archiWFMAG when 1 then isnull(w.[xlzPole1], '') else isnull(w2.[xlzPole1], '') end as Pole1, case @archiWFMAG when 1 then isnull(w.[xlzPole2], '') else isnull(w2.[xlzPole2], '') end as Pole2, case @archiWFMAG when 1 then isnull(w.[xlzPole3], '') else isnull(w2.[xlzPole3], '') end as Pole3, case @archiWFMAG when 1 then isnull(w.[xlzPole4], '') else isnull(w2.[xlzPole4], '') end as Pole4, case @archiWFMAG when 1 then isnull(w.[xlzPole5], '') else isnull(w2.[xlzPole5], '') end as Pole5, case @archiWFMAG when 1 then isnull(w.[xlzPole6], '') else isnull(w2.[xlzPole6], '') end as Pole6, case @archiWFMAG when 1 then isnull(w.[xlzPole7], '') else isnull(w2.[xlzPole7], '') end as Pole7, case @archiWFMAG when 1 then isnull(w.[xlzPole8], '') else isnull(w2.[xlzPole8], '') end as Pole8, case @archiWFMAG when 1 then isnull(w.[xlzPole9], '') else isnull(w2.[xlzPole9], '') end as Pole9, case @archiWFMAG when 1 then isnull(w.[xlzPole10], '') else isnull(w2.[xlzPole10], '') end as Pole10, case @archiWFMAG when 1 then w.wofData else w2.wofData end as DataWystawienia, case @archiWFMAG when 1 then isnull(w.wofNumerListu, '') else isnull(w2.wofNumerListu, '') end as [NumerListu] from dokumentMag {1} left join xlzWaproEmail on (xlzWaproEmail.xlzStatusWFMAG = wofPlatnosc and xlzIdUstawienia = {0}) and wofBlokujEmail = 0 and DATEDIFF(day, GETDATE(), wofData) >= {2}", IdUstawienia.ToString(), uProdukty.SubMagazyn, daysBack, wyslij ? "1" : "9");
                    }
                    else
                    {
                        // Without mapping, the SQL text comes from the statuswZakonczeniu app
                        // setting and receives the same four placeholder values.
                        cmdText = string.Format(ConfigurationManager.AppSettings["statuswZakonczeniu"].ToString(), IdUstawienia.ToString(), uProdukty.SubMagazyn, daysBack, wyslij ? "1" : "9");
                    }
                    // The trailing 1 is passed as the query's first parameter. Rows with SklepId 0
                    // or less are not linked to a shop order and are dropped.
                    lStatuses = (from x in emow2s.Database.SqlQuery<SendStatus>(cmdText, 1) where x.SklepId > 0 select x).ToList();
                    List<SendStatus> toRemove = new List<SendStatus>();
                    foreach (SendStatus lStatuse in lStatuses)
                    {
                        // Each row needs a completion check. A complete document expects type 2
                        // and is marked IsCompleted; otherwise type 4 is expected.
                        int expectedType = 4;
                        WFMAG.CompleteOrder kompletacja = WFMAG.KompletacjaZamowienia(lStatuse.Identyfikator, 1, false, false, lStatuse.Magazyn, string.Empty, lStatuse.Magazyn, new List<WFMAG.CheckTowar>(), null, null, ConnStr);
                        if (kompletacja != null && kompletacja.Complete)
                        {
                            expectedType = 2;
                            lStatuse.IsCompleted = true;
                        }
                        // A status of ODRZUCONO, in any letter case, marks the row finished.
                        // Export then skips the status-map override for it and changes its log
                        // text.
                        if (lStatuse.Status.ToUpper() == "ODRZUCONO")
                        {
                            lStatuse.IsFinished = true;
                        }
                        int? typeStatus = lStatuse.TypeStatus;
                        // A row is kept only when TypeStatus equals the expected type, or when its
                        // status is ANULOWANO. Example: TypeStatus 2 on an incomplete document
                        // expects 4, so the row is removed unless it is ANULOWANO. Rows whose
                        // TypeStatus fell back to 1 are removed unless ANULOWANO.
                        if (!(typeStatus.GetValueOrDefault() == expectedType & typeStatus.HasValue) && lStatuse.Status.ToUpper() != "ANULOWANO")
                        {
                            toRemove.Add(lStatuse);
                        }
                    }
                    // Removal happens after the loop because the list cannot change while foreach
                    // walks it.
                    if (toRemove.Count > 0)
                    {
                        foreach (SendStatus item in toRemove)
                        {
                            lStatuses.Remove(item);
                        }
                    }
                    // Rows with the same document id are collapsed to the first one in list order.
                    // Example: three rows with id 15 keep the first and remove two. Both queries
                    // are materialised with ToList, so removing from lStatuses does not disturb
                    // the enumeration.
                    var duplicateGroups = from x in lStatuses.GroupBy((SendStatus x) => x.Identyfikator).ToList()
                                          where x.Count() > 1
                                          select x;
                    using (IEnumerator<IGrouping<int, SendStatus>> enumerator = duplicateGroups.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            IGrouping<int, SendStatus> group = enumerator.Current;
                            bool first = true;
                            foreach (SendStatus duplicateRow in (from x in lStatuses
                                                                 where x.Identyfikator == @group.Key
                                                                 select x).ToList())
                            {
                                if (!first)
                                {
                                    lStatuses.Remove(duplicateRow);
                                }
                                first = false;
                            }
                        }
                    }
                    cmdText = "select isnull(xef_Aktywne, 0) as ShopId, isnull(xef_SKU, '') as SKU, isnull(xef_Nazwa, '') as Name from xlzEksportFields";
                    lFields = emow2s.Database.SqlQuery<Field>(cmdText).ToList();
                    // Every row gets the same tick, so a reload discards any manual ticking done
                    // in the grid.
                    if (IsAll)
                    {
                        lStatuses.ForEach(delegate (SendStatus x)
                        {
                            x.Export = true;
                        });
                    }
                    else
                    {
                        lStatuses.ForEach(delegate (SendStatus x)
                        {
                            x.Export = false;
                        });
                    }
                }
                // Shop status names come from the other database. A null shop status id becomes 0.
                using (emow2s context = new emow2s(ConnStrEmo))
                {
                    context.Database.CommandTimeout = 0;
                    lShopStatus = (from x in context.statusy
                                   where x.st_Sklep == (int?)IdUstawienia
                                   select new ixraLio.Eksport.Interface.Status.ShopStatus
                                   {
                                       Id = x.st_SklepId ?? 0,
                                       Name = x.st_Nazwa
                                   }).ToList();
                }
            }
            catch (Exception ex)
            {
                // Lists assigned before the failure keep their new contents; later ones keep their
                // previous contents.
                evLog?.WriteEntry("Błąd wczytania:" + ex.Message, bralaVik.Helpers.New.EventType.ERROR);
                errMsg = ex.Message;
            }
        }

        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            Zaladuj();
        }

        /// <summary>
        /// Runs on the UI thread. Without a positive final status and without mapping, nothing can
        /// be sent, so the form closes. Otherwise the rows are bound to the grid. In background
        /// mode the form is disabled and the export starts immediately.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (uProdukty.StatusZakonczenia <= 0 && !uProdukty.WlaczMapowanieStatusow)
            {
                BrakStatusu();
                Close();
            }
            else
            {
                try
                {
                    dGVzam.DataSource = lStatuses;
                    // The combo column is found by its designer name SKLEPIDSTATUS. It shows the
                    // name from lShopStatus whose Id equals the row's StatusSklep.
                    GridViewComboBoxColumn statusColumn = dGVzam.Columns["SKLEPIDSTATUS"] as GridViewComboBoxColumn;
                    statusColumn.DataSource = lShopStatus;
                    statusColumn.DisplayMember = "Name";
                    statusColumn.ValueMember = "Id";
                    foreach (GridViewDataColumn column in dGVzam.Columns)
                    {
                        // Filter typing waits 1000 ms before the grid refilters.
                        column.AutoFilterDelay = 1000;
                    }
                    if (!wTle)
                    {
                        Text = $"Kompletacja i eksport statusów ({lStatuses.Count})";
                    }
                    else
                    {
                        butPrzerwa.Enabled = true;
                        butExport.Enabled = false;
                        Enabled = false;
                        bWexport.ReportProgress(1, "0,0");
                        bWexport.RunWorkerAsync();
                        radWaitingBar1.Text = "eksportuję statusy...";
                        radWaitingBar1.AssociatedControl = panel;
                        radWaitingBar1.StartWaiting();
                    }
                }
                catch (Exception ex)
                {
                    evLog?.WriteEntry("Problem z wyświetleniem listy:" + ex.Message, EventLogEntryType.Error);
                    Close();
                }
            }
            radWaitingBar1.Text = string.Empty;
            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// The przerwij flag is cleared so an earlier stop does not end the new run at once.
        /// RunWorkerAsync throws while an export is still running, and the message box reports
        /// that.
        /// </summary>
        private void butExport_Click(object sender, EventArgs e)
        {
            try
            {
                przerwij = false;
                butPrzerwa.Enabled = true;
                butExport.Enabled = false;
                bWexport.RunWorkerAsync();
                radWaitingBar1.Text = "eksportuję statusy...";
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, @"Eksport statusów", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Export checks only przerwij, so the row in progress finishes and the loop breaks before
        /// the next row; the completion handler then runs as usual.
        /// </summary>
        private void butPrzerwa_Click(object sender, EventArgs e)
        {
            przerwij = true;
            bWexport.CancelAsync();
        }

        /// <summary>
        /// The worker is passed so Export can report progress through it.
        /// </summary>
        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            Export(bw);
        }

        /// <summary>
        /// Returns the number of the oldest non-cancelled document linked to _dokId through
        /// wynikiMix, joined on symbol and element id. The seller-invoice number is used when it is
        /// not empty; otherwise the document symbol is used. It returns an empty string when no row
        /// matches or on any exception.
        /// </summary>
        public static string znajdzNumerPelnyZam(int _dokId, string ConnStr)
        {
            string result = string.Empty;
            try
            {
                using (emow2s emow2s = new emow2s(ConnStr))
                {
                    string fullNumber = emow2s.Database.SqlQuery<string>("select top 1 case isnull(s.wsi_Number,'') when '' then a.wofSymbol else s.wsi_Number end wofSymbol		from wynikiMix" + Environment.NewLine + "left join dokumentmag a on a.wofID = dok_Id" + Environment.NewLine + "left join web_seller_invoice s on s.wsi_ElementID = a.wofID" + Environment.NewLine + "where syn_Symbol = wofSymbol and syn_ElementID = @p0 and a.wofAnulowany = 0 order by wofdata", _dokId).FirstOrDefault();
                    if (fullNumber != null)
                    {
                        result = Convert.ToString(fullNumber);
                    }
                    return result;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs on the bWexport thread over ticked rows only. For each row it works out the shop
        /// status, builds the remark and input, and sends it. On acceptance it may e-mail the
        /// customer and inserts a log row; every outcome is added to the report. One status object
        /// and one statusy sender serve every row.
        /// </summary>
        public void Export(BackgroundWorker bw)
        {
            lReport = new List<w_raport.Report>();
            int count = lStatuses.Count;
            int itemNumber = 1;
            int statusZakonczenia = uProdukty.StatusZakonczenia;
            ixraLio.ERP.raporty.status.Raport raport = new ixraLio.ERP.raporty.status.Raport();
            ixraLio.ERP.raporty.status.Status status = new ixraLio.ERP.raporty.status.Status();
            ixraLio.Eksport.statusy statusy = new ixraLio.Eksport.statusy("order/status", IdUstawienia, uWebserwis, uProdukty, ConnStr);
            using (emow2s emow2s = new emow2s(ConnStrEmo))
            {
                emow2s.Database.CommandTimeout = 0;
                // Shop status names are read once, so the log text can show a name instead of an
                // id.
                List<wapro2sklep.model.statusy> lst = (from x in emow2s.statusy
                                                       where x.st_Sklep == (int?)IdUstawienia
                                                       select x).ToList();
                foreach (SendStatus item in from x in lStatuses
                                            where x.Export
                                            select x)
                {
                    if (przerwij)
                    {
                        break;
                    }
                    try
                    {
                        // The starting value is the shop status chosen in the grid combo.
                        int sendShopStatus = item.StatusSklep;
                        status.Czas = DateTime.Now;
                        status.Identyfikator = item.Identyfikator;
                        status.Status_zam = sendShopStatus;
                        status.Numer = item.Numer;
                        long sklepID = item.SklepId;
                        int identyfikator = item.Identyfikator;
                        string eMailKontrahentaWfMag = ixraLio.ERP.baza.statusy.GetEmailKontrahentaWfMag(identyfikator, ConnStr);
                        bool isCompleted = false;
                        // Map type 2 is used for completed rows and 4 otherwise. This follows
                        // IsCompleted as currently ticked in the grid, not only the load-time
                        // check.
                        int typeStatusProgram = 4;
                        if (item.IsCompleted)
                        {
                            isCompleted = true;
                            typeStatusProgram = 2;
                        }
                        wapro2sklep.model.status_mapa status_mapa = (from x in emow2s.status_mapa
                                                                     where x.statm_Sklep == (int?)IdUstawienia && (int?)x.statm_Typ == (int?)typeStatusProgram && x.status_program.statpro_Symbol == item.Status
                                                                     select x).FirstOrDefault();
                        // A map row for this shop, type and program status symbol overrides the
                        // grid choice unless the row is finished. Example: a completed row mapped
                        // to shop status 5 sends 5 whatever the combo shows.
                        if (status_mapa != null && !item.IsFinished)
                        {
                            sendShopStatus = status_mapa.statm_StatusSklep.Value;
                        }
                        // With neither a grid choice nor a mapping, the configured final status is
                        // sent.
                        if (sendShopStatus == 0)
                        {
                            sendShopStatus = statusZakonczenia;
                        }
                        string remark = string.Empty;
                        // Remark text is built from the PoleN values whose number N is listed in
                        // UwagiNaWyjsciu, using labels from lFields. Example: entry "3", Pole3
                        // "abc" and a field with SKU "pole3" named "Uwagi" add "Uwagi: abc;".
                        // Empty values and unlabelled fields are skipped.
                        if (uProdukty.UwagiNaWyjsciu.Count > 0)
                        {
                            foreach (PropertyInfo poleProperty in (from p in new SendStatus().GetType().GetProperties()
                                                                   where p.Name.StartsWith("Pole") && uProdukty.UwagiNaWyjsciu.Contains(p.Name.Substring("Pole".Length))
                                                                   select p).ToList())
                            {
                                string fieldValue = poleProperty.GetValue(item, null).ToString();
                                Field field = lFields.Where((Field a) => a.SKU.ToLower() == poleProperty.Name.ToLower()).FirstOrDefault();
                                if (field != null && !string.IsNullOrEmpty(fieldValue))
                                {
                                    remark += $"{field.Name}: {fieldValue};";
                                }
                            }
                        }
                        // The tag depends on completion: TagInStock for completed rows,
                        // TagOutOfStock otherwise.
                        statusy.Input = new ixraLio.Eksport.Interface.Status.Status
                        {
                            Id = sendShopStatus,
                            OrderId = sklepID,
                            OrderNumer = item.SklepNumer,
                            DokumentSubiekt = identyfikator,
                            DokumnetSubiektNumer = item.Numer,
                            TagID = (isCompleted ? uProdukty.TagInStock : uProdukty.TagOutOfStock),
                            EnableURLEncode = uProdukty.EnableUrlEncode
                        };
                        ixraLio.ERP.baza.Message message = new ixraLio.ERP.baza.Message();
                        message.zmNrSubiekt = item.Numer;
                        bool sendMail = uProdukty.SendMail;
                        // A non-empty remark becomes the message sent with the status. Otherwise
                        // the message text is used, or the statuswWysylka app setting when that
                        // text is empty.
                        if (!string.IsNullOrEmpty(remark))
                        {
                            statusy.Input.Komunikat = remark;
                        }
                        else
                        {
                            statusy.Input.Komunikat = message.Komunikat == string.Empty ? ConfigurationManager.AppSettings["statuswWysylka"].ToString() : message.Komunikat;
                        }
                        int idDokumentSubiekt = item.Identyfikator;
                        bool sendSms = false;
                        string numerSklepu = zamowienia.GetNumerSklepu(identyfikator, IdUstawienia, ConnStr);
                        znajdzNumerPelnyZam(identyfikator, ConnStr);
                        string numerFaktury = znajdzNumerPelnyZam(identyfikator, ConnStr);
                        string spedytor = string.Empty;
                        string numerPaczki = string.Empty;
                        message.zmNrFaktura = numerFaktury;
                        message.zmNrSubiekt = item.Numer;
                        message.zmNrSklep = numerSklepu;
                        message.zmNrPaczki = item.NumerListu;
                        message.zmSpedytor = spedytor;
                        message.zmNrPaczki = numerPaczki;
                        message.Make();
                        // The branch below runs when the shop accepts the status, that is, when
                        // Wyslij returns true.
                        if (item.SklepId.ToString() == string.Empty || statusy.Wyslij())
                        {
                            string waproMail = ixraLio.ERP.SMS.GetWaproMail(idDokumentSubiekt, ConnStrEmo);
                            if (sendSms && uSMS.On && waproMail != string.Empty)
                            {
                                ixraLio.ERP.SMS sMS = new ixraLio.ERP.SMS(uSMS, IdUstawienia);
                                if (!sMS.Send(waproMail, message.msgSMS) && evLog != null)
                                {
                                    evLog.WriteEntry("Wysyłka SMS:" + sMS.ErrMsg, EventLogEntryType.Error);
                                }
                            }
                            // A customer e-mail goes out only when mailing is enabled, the message
                            // has a subject and some body (text or HTML), and both the customer
                            // address and the shop number are known. Otherwise the report line
                            // reads "wysłano e-mail do sklepu".
                            if (sendMail && !string.IsNullOrWhiteSpace(message.Subject) && (!string.IsNullOrWhiteSpace(message.Komunikat) || !string.IsNullOrWhiteSpace(message.HTML)) && eMailKontrahentaWfMag != string.Empty && !string.IsNullOrWhiteSpace(numerSklepu))
                            {
                                ixraLio.ERP.email email = new ixraLio.ERP.email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, eMailKontrahentaWfMag, uSMTP.SMTPSSL, uSMTP.SMTPTLS, uSMTP.Port);
                                email.Subject = (message.Subject != string.Empty) ? message.Subject : "Zmiana statusu zamówienia: ";
                                email.Body = message.Komunikat;
                                if (message.HTML != string.Empty)
                                {
                                    email.isHTML = true;
                                    email.HTML = message.HTML;
                                }
                                else
                                {
                                    email.isHTML = false;
                                }
                                if (!email.Send(eMailKontrahentaWfMag))
                                {
                                    status.Komunikat = email.ErrMsg;
                                    status.Komunikat = $"Błąd wysyłania e-maila do kontrahenta: {email.ErrMsg}";
                                    evLog?.WriteEntry($"Błąd wysyłania e-maila do kontrahenta: {email.ErrMsg}", EventLogEntryType.Error);
                                }
                                else
                                {
                                    status.Komunikat = "e-mail został wysłany";
                                }
                            }
                            else
                            {
                                status.Komunikat = "wysłano e-mail do sklepu";
                            }
                            // An accepted status counts as both sent and received, whatever the
                            // e-mail outcome.
                            status.Wyslano = (status.Odebrano = true);
                            wapro2sklep.model.statusy dbStatus = (from x in lst
                                                                  where (int?)x.st_SklepId == (int?)sendShopStatus
                                                                  select x).FirstOrDefault();
                            string msg = $"ID status sklepu = {sendShopStatus}, zostanie wysłany {(item.IsFinished ? "do zakończonego" : "tag otwarty zamówienie")} z numerem zamówienia ${(item.IsFinished ? "Faktura Nr " + item.Numer : item.IsCompleted ? "R " : "Z")}";
                            if (dbStatus != null)
                            {
                                msg = $"Status sklepu {dbStatus.st_Nazwa}, zostanie wysłany {(item.IsFinished ? "do zakończonego" : "tag otwarty zamówienie")} z numerem zamówienia ${(item.IsFinished ? "Faktura Nr " + item.Numer : item.IsCompleted ? "R " : "Z")}";
                            }
                            // Every accepted status is logged with type 2, the ERP status and the
                            // shop status actually sent.
                            emow2s.SingleInsert(new wyslane
                            {
                                log_Data = DateTime.Now,
                                log_Dokument = item.Identyfikator,
                                log_Sklep = IdUstawienia,
                                log_Typ = 2,
                                log_Status = item.Status,
                                log_Msg = msg,
                                log_ShopStatus = sendShopStatus
                            });
                        }
                        else
                        {
                            // On rejection, the report line shows the status as sent but not
                            // received, with the sender's error text.
                            status.Wyslano = true;
                            status.Odebrano = false;
                            status.Komunikat = statusy.ErrMsg;
                        }
                        raport.Statusy.Add(status);
                        lReport.Add(new w_raport.Report
                        {
                            Id = item.Identyfikator,
                            Number = item.Numer,
                            Message = status.Komunikat,
                            Send = status.Wyslano,
                            Receive = status.Odebrano
                        });
                    }
                    catch (Exception ex2)
                    {
                        // A failing row is logged and gets no report entry, but the loop continues
                        // with the next row.
                        evLog?.WriteEntry($"Błąd eksportu statusów ({ex2.Message})", bralaVik.Helpers.New.EventType.ERROR);
                    }
                    // The ProgressPercentage slot carries the running row number, not a
                    // percentage; bWexport_ProgressChanged converts it.
                    bw.ReportProgress(itemNumber, $"{itemNumber.ToString()}/{count.ToString()}");
                    itemNumber++;
                }
            }
        }

        /// <summary>
        /// Converts the row number to a percentage of all loaded rows with two decimals. Example:
        /// row 3 of 8 gives 3 / 8 * 100 = 37.50. An empty list leaves the text unchanged.
        /// </summary>
        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            decimal result = default(decimal);
            int count = lStatuses.Count;
            if (count > 0)
            {
                result = Math.Round((decimal)e.ProgressPercentage / count * 100m, 2);
                radWaitingBar1.Text = $"Wykonano (%): {result}";
            }
        }

        /// <summary>
        /// The report dialog appears only interactively and only when "Pokaż raport" is ticked.
        /// Background mode re-enables and closes the form; interactive mode restarts the load, so
        /// the list reflects a fresh query.
        /// </summary>
        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!wTle && chkRaport.Checked)
            {
                new w_raport
                {
                    lReport = lReport
                }.ShowDialog();
            }
            butExport.Enabled = true;
            butPrzerwa.Enabled = false;
            radWaitingBar1.Text = string.Empty;
            radWaitingBar1.StopWaiting();
            if (wTle)
            {
                Enabled = true;
                Close();
                return;
            }
            bWload.RunWorkerAsync();
            radWaitingBar1.Text = "odświeżam listę...";
            radWaitingBar1.StartWaiting();
        }

        /// <summary>
        /// Re-queries rather than ticking existing rows, because Zaladuj applies IsAll to each row
        /// it loads.
        /// </summary>
        private void zaznaczWszystkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IsAll = true;
            bWload.RunWorkerAsync();
            radWaitingBar1.Text = "odświeżam listę...";
            radWaitingBar1.StartWaiting();
        }

        /// <summary>
        /// Same reload as "Zaznacz wszystko", but with every Export tick cleared.
        /// </summary>
        private void odznaczWszystkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IsAll = false;
            bWload.RunWorkerAsync();
            radWaitingBar1.Text = "odświeżam listę...";
            radWaitingBar1.StartWaiting();
        }

        /// <summary>
        /// Disposes the designer container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Grid column FieldNames must match SendStatus property names, and the
        /// combo column name SKLEPIDSTATUS is looked up in code. Export, the status combo and
        /// IsCompleted are the columns not marked read-only, so users can change them before
        /// exporting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_statusy));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkRaport = new System.Windows.Forms.CheckBox();
            this.butExport = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.butPrzerwa = new System.Windows.Forms.Button();
            this.dGVzam = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zaznaczWszystkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odznaczWszystkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.panel = new System.Windows.Forms.Panel();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkRaport);
            this.panel1.Controls.Add(this.butExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 449);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(603, 50);
            this.panel1.TabIndex = 3;
            // 
            // chkRaport
            // 
            this.chkRaport.AutoSize = true;
            this.chkRaport.Location = new System.Drawing.Point(192, 15);
            this.chkRaport.Margin = new System.Windows.Forms.Padding(4);
            this.chkRaport.Name = "chkRaport";
            this.chkRaport.Size = new System.Drawing.Size(91, 17);
            this.chkRaport.TabIndex = 2;
            this.chkRaport.Text = "Pokaż raport";
            this.chkRaport.UseVisualStyleBackColor = true;
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(4, 0);
            this.butExport.Margin = new System.Windows.Forms.Padding(4);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(180, 48);
            this.butExport.TabIndex = 1;
            this.butExport.Text = "Eksportuj";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.butPrzerwa, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.dGVzam, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1222, 503);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // butPrzerwa
            // 
            this.butPrzerwa.Enabled = false;
            this.butPrzerwa.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwa.Image")));
            this.butPrzerwa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPrzerwa.Location = new System.Drawing.Point(615, 449);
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
            this.tableLayoutPanel1.SetColumnSpan(this.dGVzam, 2);
            this.dGVzam.ContextMenuStrip = this.contextMenuStrip1;
            this.dGVzam.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.dGVzam.MasterTemplate.AllowDragToGroup = false;
            this.dGVzam.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "Identyfikator";
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.Name = "Identyfikator";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 75;
            gridViewCheckBoxColumn1.FieldName = "Export";
            gridViewCheckBoxColumn1.HeaderText = "Eksport";
            gridViewCheckBoxColumn1.Name = "Export";
            gridViewCheckBoxColumn1.Width = 75;
            gridViewTextBoxColumn2.DataType = typeof(System.DateTime);
            gridViewTextBoxColumn2.FieldName = "DataWystawienia";
            gridViewTextBoxColumn2.HeaderText = "Data wystawienia";
            gridViewTextBoxColumn2.Name = "DataWystawienia";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 125;
            gridViewTextBoxColumn3.FieldName = "Numer";
            gridViewTextBoxColumn3.HeaderText = "Numer";
            gridViewTextBoxColumn3.Name = "Numer";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 100;
            gridViewTextBoxColumn4.FieldName = "Status";
            gridViewTextBoxColumn4.HeaderText = "Status";
            gridViewTextBoxColumn4.Name = "Status";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 125;
            gridViewTextBoxColumn5.FieldName = "SklepNumer";
            gridViewTextBoxColumn5.HeaderText = "Numer w sklepie";
            gridViewTextBoxColumn5.Name = "SklepNumer";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 125;
            gridViewComboBoxColumn1.FieldName = "StatusSklep";
            gridViewComboBoxColumn1.HeaderText = "Status w sklepie";
            gridViewComboBoxColumn1.Name = "SKLEPIDSTATUS";
            gridViewComboBoxColumn1.Width = 175;
            gridViewTextBoxColumn6.DataType = typeof(long);
            gridViewTextBoxColumn6.FieldName = "SklepId";
            gridViewTextBoxColumn6.HeaderText = "ID w sklepie";
            gridViewTextBoxColumn6.Name = "SklepId";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 150;
            gridViewTextBoxColumn7.FieldName = "NumerListu";
            gridViewTextBoxColumn7.HeaderText = "Numer listu";
            gridViewTextBoxColumn7.Name = "NumerListu";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 125;
            gridViewCheckBoxColumn2.FieldName = "IsCompleted";
            gridViewCheckBoxColumn2.HeaderText = "Skompletowane";
            gridViewCheckBoxColumn2.Name = "IsCompleted";
            gridViewCheckBoxColumn2.Width = 100;
            this.dGVzam.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewComboBoxColumn1,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewCheckBoxColumn2});
            this.dGVzam.MasterTemplate.EnableFiltering = true;
            this.dGVzam.MasterTemplate.EnableGrouping = false;
            this.dGVzam.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVzam.Name = "dGVzam";
            this.dGVzam.Size = new System.Drawing.Size(1214, 437);
            this.dGVzam.TabIndex = 2;
            this.dGVzam.ThemeName = "Windows11";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zaznaczWszystkoToolStripMenuItem,
            this.odznaczWszystkoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(170, 48);
            // 
            // zaznaczWszystkoToolStripMenuItem
            // 
            this.zaznaczWszystkoToolStripMenuItem.Name = "zaznaczWszystkoToolStripMenuItem";
            this.zaznaczWszystkoToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.zaznaczWszystkoToolStripMenuItem.Text = "Zaznacz wszystko";
            this.zaznaczWszystkoToolStripMenuItem.Click += new System.EventHandler(this.zaznaczWszystkoToolStripMenuItem_Click);
            // 
            // odznaczWszystkoToolStripMenuItem
            // 
            this.odznaczWszystkoToolStripMenuItem.Name = "odznaczWszystkoToolStripMenuItem";
            this.odznaczWszystkoToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.odznaczWszystkoToolStripMenuItem.Text = "Odznacz wszystko";
            this.odznaczWszystkoToolStripMenuItem.Click += new System.EventHandler(this.odznaczWszystkoToolStripMenuItem_Click);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(0, 0);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(148, 14);
            this.radWaitingBar1.TabIndex = 4;
            this.radWaitingBar1.ThemeName = "Windows11";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            this.dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.radWaitingBar1);
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1222, 503);
            this.panel.TabIndex = 4;
            // 
            // w_statusy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1222, 503);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "w_statusy";
            this.Text = "Kompletacja i eksport statusów";
            this.ThemeName = "Windows11";
            this.Load += new System.EventHandler(this.w_statusy_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One grid row. Zaladuj fills it from the document query by column name and then sets
        /// IsCompleted, IsFinished and Export in code. Export reads the Pole1–Pole10 properties by
        /// reflection, matching the number after "Pole", so renaming them changes which remark
        /// fields are found.
        /// </summary>
        public class SendStatus
        {
            public int Identyfikator { get; set; }

            public int Magazyn { get; set; }

            public string Status { get; set; }

            public string Numer { get; set; }

            public string Pole1 { get; set; }

            public string Pole2 { get; set; }

            public string Pole3 { get; set; }

            public string Pole4 { get; set; }

            public string Pole5 { get; set; }

            public string Pole6 { get; set; }

            public string Pole7 { get; set; }

            public string Pole8 { get; set; }

            public string Pole9 { get; set; }

            public string Pole10 { get; set; }

            public DateTime DataWystawienia { get; set; }

            public long SklepId { get; set; }

            public string SklepNumer { get; set; }

            /// <summary>
            /// Shop status id bound to the combo column; it is the starting value that the status
            /// map or the final-status fallback may replace.
            /// </summary>
            public int StatusSklep { get; set; }

            public string NumerListu { get; set; }

            /// <summary>
            /// Tick column value; only rows with this set are exported.
            /// </summary>
            public bool Export { get; set; }

            /// <summary>
            /// Compared in Zaladuj with the expected type, 2 or 4, to decide whether the row stays.
            /// </summary>
            public int? TypeStatus { get; set; }

            /// <summary>
            /// Set when the completion check succeeds. In Export it selects map type 2 and the
            /// in-stock tag.
            /// </summary>
            public bool IsCompleted { get; set; }

            /// <summary>
            /// Set for ODRZUCONO rows. It stops the status-map override and changes the text of the
            /// log row.
            /// </summary>
            public bool IsFinished { get; set; }
        }

        /// <summary>
        /// Label row from xlzEksportFields. SKU is matched case-insensitively against PoleN
        /// property names, and Name becomes the label in the remark.
        /// </summary>
        public class Field
        {
            public string ShopId { get; set; }

            public string SKU { get; set; }

            public string Name { get; set; }

            public Field()
            {
                ShopId = string.Empty;
            }
        }
    }
}
