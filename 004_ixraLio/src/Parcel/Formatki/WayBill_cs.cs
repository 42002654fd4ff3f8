/*
 * Shows the stored waybills for one shop setting (IdUstawienia) in a Telerik grid, one page at a
 * time, and runs carrier actions on the selected waybill. Loading runs on bwLoad: bwLoad_DoWork
 * builds a filtered, sorted EF query and fills the lookup lists and the order-line list lItems,
 * then bwLoad_RunWorkerCompleted binds them to dGVWaybill and its child template. Most
 * context-menu handlers store the chosen Action, ShipmentId and print settings in fields and start
 * bwExport. bwExport_DoWork dispatches on ActionId, and its completion handler shows errMsg and,
 * for some actions, reloads the page. The static CheckWaybills and ChangeFlag need no form
 * instance and share the static StaticConn ERP connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using calbetro.Connection.Connection.Configuration;
using bralaVik.Cryptography;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using lormeVan.Set;
using lormeVan.Set.Connection;
using lormeVan.Set.Zamowienia;
using ixraLio.formatki;
using ixraLio.Parcel.model;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using static ixraLio.Parcel.Shipping;
using ConnectionInfo = lormeVan.Set.Zamowienia.ConnectionInfo;

namespace ixraLio.Parcel.Formatki
{
    /// <summary>
    /// The UI thread and two BackgroundWorkers share state through fields. Handlers set ActionId,
    /// ShipmentId, TypePrint, TypeLabel, PrintName, FileName, days and force before they start
    /// bwExport. The workers write errMsg, error, lItems and the lookup lists, and the completion
    /// handlers read them back on the UI thread. A field must therefore be set before
    /// RunWorkerAsync is called, and it must not be changed while that worker runs.
    /// </summary>
    public class WayBill_cs : RadForm
    {
        /// <summary>
        /// Carries a label format pair. In this form it is read only by
        /// WayBillToolStripItem_WayBillSelected, which shows the two numbers in a message box.
        /// </summary>
        public class WayBillSelectedEventArgs : EventArgs
        {
            public int TypeLabel { get; set; }
            public int TypePrint { get; set; }
        }

        /// <summary>
        /// A menu item that remembers which label format it stands for. dGVWaybill_SelectionChanged
        /// creates these items, and Printer_Click and saveTSMI_Click cast their sender to this type
        /// to read TypePrint and TypeLabel. A handler attached to an item of any other type would
        /// throw on that cast.
        /// </summary>
        public class WayBillToolStripItem : ToolStripMenuItem
        {
            public WayBillToolStripItem(string text) : base(text)
            {
            }

            public int TypeLabel { get; set; }
            public int TypePrint { get; set; }
        }

        /// <summary>
        /// Result of ChangeFlag. Result is true only when the ERP flag change succeeded. Message
        /// holds the error text on failure, or a newline-prefixed success line on success.
        /// </summary>
        public class FlagStatus
        {
            public bool Result { get; set; }
            public string Message { get; set; } = string.Empty;
        }

        /// <summary>
        /// Argument bundle for ChangeFlag. It is built once per flag change from a waybill's
        /// DocumentId and the ERP flag mapped to a carrier status code in Waybill_flags.
        /// </summary>
        public class InputChangeFlag
        {
            public bool OnlyOneConnection { get; set; }
            public int OrderId { get; set; }
            public int FlagId { get; set; }
            /// <summary>
            /// ChangeFlag decrypts the credentials held here to build ConnectionInfo, so this must
            /// not be null when ChangeFlag is called.
            /// </summary>
            public IDbConnectionConfigurationParameters AppConfig { get; set; }
            public int IdUstawienia { get; set; }
            public EventLogHelper evLog { get; set; }
            /// <summary>
            /// ChangeFlag may overwrite this value with 6, so the caller's object can come back
            /// changed.
            /// </summary>
            public int IdProgramu { get; set; }
            public int UserID { get; set; }
            public string UrlAPI { get; set; } = string.Empty;
        }

        /// <summary>
        /// Rows per page, used both for Skip/Take in bwLoad_DoWork and for the page count. Nothing
        /// in this form changes it from 100.
        /// </summary>
        private int _pageSize = 100;
        /// <summary>
        /// Zero-based page number. LoadPage clamps it at 0, and btnNext_Click keeps it below the
        /// page count.
        /// </summary>
        private int _pageIndex;
        /// <summary>
        /// Number of waybills that match the current filter across all pages. It is set from
        /// LoadResult.Total after each load and drives the pager buttons and the window title.
        /// </summary>
        private int _totalWaybills;
        /// <summary>
        /// The child template that shows order lines under each waybill row. It is created on the
        /// first successful load and only rebound to a new lItems list afterwards.
        /// </summary>
        private GridViewTemplate _detailTemplate;
        /// <summary>
        /// Guards InitHierarchyTemplateOnDemand and the combo column bindings so they run once.
        /// Running them again would add a second child template and relation to the grid.
        /// </summary>
        private bool _hierarchyInitialized;

        /// <summary>
        /// Decrypted return package prepared on the UI thread by
        /// wydrukujZwrotToolStripMenuItem_Click and consumed by Action.Return in bwExport_DoWork.
        /// It is reset to null at the start of each return request, and Return reports a decryption
        /// error when it is still null.
        /// </summary>
        private SavePackage decryptReturn;
        /// <summary>
        /// Set from the "Sprawdź wszystkie" checkbox in the check-all dialog. When true,
        /// CheckWaybills rechecks waybills that were already updated after the cutoff date.
        /// </summary>
        private bool force;
        /// <summary>
        /// Chooses the warning or information icon for the errMsg box in
        /// bwExport_RunWorkerCompleted. Each outcome branch in bwExport_DoWork sets it.
        /// </summary>
        private bool error;
        /// <summary>
        /// Id of the waybill that the next per-waybill bwExport action works on. Handlers take it
        /// from the "Id" cell of the first selected row, so only one waybill is handled even when
        /// several rows are selected.
        /// </summary>
        private long ShipmentId;
        private readonly string ConnStrEmo;
        private readonly string ConnStr;
        private readonly string ERPDB;
        /// <summary>
        /// Label output kind taken from the clicked menu item. In this file 0 and 1 lead to PDF
        /// files and 2 to text files, and Print also compares it with the printer's own TypePrint.
        /// </summary>
        public int TypePrint;
        public int TypeLabel;
        /// <summary>
        /// Passed on to ChangeFlag and AddToERP. In ChangeFlag a true value gives each newly opened
        /// ERP connection a fresh GUID.
        /// </summary>
        private bool OnlyOneConnection;
        private lormeVan.Set.Connection.iConnection ErpConn;
        private readonly IDbConnectionConfigurationParameters AppConfig;
        /// <summary>
        /// ERP connection shared by every ChangeFlag call in the process, so a batch of flag
        /// changes does not reopen the connection each time. CheckWaybills disposes it and sets it
        /// to null after its loop, and ChangeFlag sets it to null when it catches an exception.
        /// </summary>
        public static iConnection StaticConn;

        /// <summary>
        /// Designer-created components and controls. InitializeComponent creates and wires them,
        /// and Dispose releases whatever was registered in components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadGridView dGVWaybill;
        /// <summary>
        /// Loads a page of waybills. LoadPage and the F5 key check IsBusy before starting it, so a
        /// second load request made while one is running is dropped or refused.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwLoad;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem drukujTSMI;
        private System.Windows.Forms.ToolStripMenuItem cancelTSMI;
        /// <summary>
        /// Runs the per-waybill actions, the check-all pass and the ERP send. It reports progress
        /// and supports cancellation, which CheckWaybills uses. Every menu handler returns early
        /// while it is busy.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwExport;
        private System.Windows.Forms.ToolStripMenuItem sprawdToolStripMenuItem;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTSMI;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendToERP;
        private Telerik.WinControls.UI.RadPanel panelMain;
        private System.Windows.Forms.ToolStripMenuItem pokażLinieZamówieniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wydrukujZwrotToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Telerik.WinControls.UI.RadButton btnNext;
        private Telerik.WinControls.UI.RadButton btnPrev;
        private System.Windows.Forms.TextBox txtSearch;
        private Telerik.WinControls.UI.RadButton butSearch;
        private Telerik.WinControls.UI.RadLabel lbSeaarch;

        /// <summary>
        /// bwExport_DoWork handles CheckAll and SendToErp on their own and sends the other values
        /// through a switch on one loaded waybill. bwExport_RunWorkerCompleted reloads the page
        /// after CheckAll, Return and Cancel.
        /// </summary>
        private enum Action
        {
            Print = 1,
            Cancel = 2,
            Check = 3,
            Remove = 4,
            Save = 5,
            CheckAll = 6,
            SendToErp = 7,
            ShowLine = 8,
            Return = 9
        }

        #region Properties
        public List<int> Settings { get; set; } = new List<int>();
        /// <summary>
        /// When not empty, bwLoad_DoWork shows only waybills whose HostName equals this value. When
        /// empty, waybills from all hosts are listed.
        /// </summary>
        public string ComputerId { get; set; } = string.Empty;

        /// <summary>
        /// Id użytkownika aplikacji.
        /// </summary>
        public Guid? EmoUserID { get; set; }
        /// <summary>
        /// SQL format string whose {0} is replaced with ERPDB. It runs once, while lFlags is still
        /// empty, to fill the flag list.
        /// </summary>
        public string QueryFlag { get; set; }
        /// <summary>
        /// Turns on the informational log entries in CheckWaybills. Errors and warnings are logged
        /// whether or not it is set.
        /// </summary>
        public bool ErrorLogCmd { get; set; }
        public string PoleSpedytor { get; set; } = string.Empty;
        public string PolePaczki { get; set; } = string.Empty;
        /// <summary>
        /// Must be set before the form loads. The code reads ShowServices, ShowImage, EnableDebug,
        /// PathToLabels, NoSaveGrid and the ERP options from it, and a null value makes the first
        /// load fail inside bwLoad_DoWork.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain { get; set; }
        public string EmoAppVersion { get; set; } = string.Empty;
        public string EmoProgramName { get; set; }
        public int IdUstawienia { get; set; }
        public int IdProgramu { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// Format string for the order-lines query. Its placeholders are filled in bwLoad_DoWork:
        /// {0} is the comma list of DocumentIds, {1} the bracketed ERPDB prefix, {2} the services
        /// column, {3} the item join, {4} the image field, {5} the location part and {6} the
        /// location join. IdUstawienia is passed as its parameter.
        /// </summary>
        public string QueryPakowanieItem { get; set; } = string.Empty;
        public string QueryPakowanieItemField { get; set; } = string.Empty;
        public string QueryPakowanieItemJoin { get; set; } = string.Empty;
        public string QueryPakowanieLocation { get; set; } = string.Empty;
        public string QueryPakowanieLocationJoin { get; set; } = string.Empty;
        public EventLogHelper evLog { get; set; }
        /// <summary>
        /// How many days back the check-all pass looks. It defaults to 1 and is replaced by the Tag
        /// of the radio button chosen in the check-all dialog.
        /// </summary>
        private int days = 1;

        #endregion

        /// <summary>
        /// Local waybill list that Return adds to and Cancel removes from. The grid itself is bound
        /// to the page list from LoadResult.
        /// </summary>
        private List<waybill> lWaybills = new List<waybill>();

        /// <summary>
        /// Carrier lookup, loaded once while empty. It supplies the Carrier combo column, the
        /// carrier name in saved file names, and nothing is reloaded on later pages.
        /// </summary>
        private List<CurrierList> lCurriers = new List<CurrierList>();

        /// <summary>
        /// Delivery types, loaded once while empty. bwExport_DoWork looks up the waybill's carrier
        /// here, so a per-waybill action needs at least one finished load.
        /// </summary>
        private List<Shipping.DeliveryType> lShippings = new List<Shipping.DeliveryType>();

        /// <summary>
        /// Shipping templates. They are reloaded on every page load and bound to the Template combo
        /// column on the first load.
        /// </summary>
        private List<model.Shipping> modelShiplings = new List<model.Shipping>();

        private List<AppUser> lUsers = new List<AppUser>();

        /// <summary>
        /// ERP flags, loaded once from QueryFlag while empty. They are used by the FlagId combo
        /// column and passed to AddToERP and to the package-size dialog.
        /// </summary>
        public List<UniversalControl.Flag> lFlags { get; set; } = new List<UniversalControl.Flag>();

        /// <summary>
        /// Message shared between a worker and its completion handler. For bwLoad an empty value
        /// means success. For bwExport any non-blank value is shown, including success texts, and
        /// each DoWork run resets it first.
        /// </summary>
        private string errMsg = string.Empty;

        private Action ActionId = Action.Print;

        /// <summary>
        /// Printer SKU taken from the clicked print item. contextMenuStrip1_Opening clears it each
        /// time the menu opens, so Print needs a printer chosen from the menu that is currently
        /// open.
        /// </summary>
        private string PrintName = string.Empty;

        private string FileName = string.Empty;

        /// <summary>
        /// Passed to ChangeFlag, AddToERP and CheckWaybills as the API address. Empty unless the
        /// constructor receives one.
        /// </summary>
        private string UrlAPI = string.Empty;

        /// <summary>
        /// Order lines for the waybills on the current page, each tied to its waybill by OrderID =
        /// DocumentId. Every load replaces it, the child template is bound to it, and the
        /// return-label flow filters it by DocumentId.
        /// </summary>
        private List<UniversalControl.ItemPack> lItems = new List<UniversalControl.ItemPack>();

        /// <summary>
        /// Stores the connection strings and configuration only. No data is read until the Load
        /// event starts bwLoad.
        /// </summary>
        public WayBill_cs(string connStr, string connStrEmo, string erpDB, IDbConnectionConfigurationParameters appConfig, string urlAPI, bool onlyOneConnection)
        {
            InitializeComponent();
            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
            AppConfig = appConfig;
            ERPDB = erpDB;
            OnlyOneConnection = onlyOneConnection;
            UrlAPI = urlAPI;
        }

        private void WayBill_Load(object sender, EventArgs e)
        {
            // The waiting bar covers panelMain while loading. This first load uses page 0 and,
            // through the LoadArgs default, an empty search text.
            radWaitingBar1.AssociatedControl = panelMain;
            radWaitingBar1.StartWaiting();
            bwLoad.RunWorkerAsync(new LoadArgs { PageIndex = _pageIndex, PageSize = _pageSize });
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search. Handled stops the text box from processing the key any
            // further.
            if (e.KeyCode == Keys.Return)
            {
                ApplySearch(txtSearch.Text);
                e.Handled = true;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ApplySearch(txtSearch.Text);
        }

        /// <summary>
        /// Clears the box and reloads from the first page without a filter.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            ApplySearch("");
        }

        private string _searchText = "";

        /// <summary>
        /// Trims the text and returns to page 0, because the old page number may not exist under
        /// the new filter. lItems is cleared now and refilled by the load.
        /// </summary>
        private void ApplySearch(string text)
        {
            _searchText = (text ?? "").Trim();
            _pageIndex = 0;
            lItems.Clear();
            LoadPage(_pageIndex);
        }

        /// <summary>
        /// Does nothing while bwLoad is busy, so clicks made during a load are lost. The pager
        /// buttons stay disabled until UpdatePagerUi enables them again after a successful load.
        /// </summary>
        private void LoadPage(int newPageIndex)
        {
            if (bwLoad.IsBusy) return;

            // A request for page -1 from btnPrev on the first page is clamped to 0, so that page
            // is simply reloaded.
            _pageIndex = Math.Max(0, newPageIndex);

            radWaitingBar1.AssociatedControl = panelMain;
            radWaitingBar1.StartWaiting();
            btnPrev.Enabled = btnNext.Enabled = false;

            bwLoad.RunWorkerAsync(new LoadArgs
            {
                PageIndex = _pageIndex,
                PageSize = _pageSize,
                SearchText = _searchText
            });
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            LoadPage(_pageIndex - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Page count by rounding up. For example, 250 waybills with 100 per page give (250 +
            // 99) / 100 = 3 pages, so Next works from pages 0 and 1 but not from page 2.
            var totalPages = (_totalWaybills + _pageSize - 1) / _pageSize;
            if (_pageIndex + 1 < totalPages)
                LoadPage(_pageIndex + 1);
        }

        private void UpdatePagerUi()
        {
            // Math.Max keeps the count at least 1, so an empty result shows "Strona 1/1" instead
            // of 1/0.
            var totalPages = Math.Max(1, (_totalWaybills + _pageSize - 1) / _pageSize);
            // The quoted search text is added to the title only when a filter is active.
            var searchLabel = string.IsNullOrWhiteSpace(_searchText) ? "" : $" | Szukaj: \"{_searchText}\"";

            Text = $"Listy przewozowe. Wyniki: {_totalWaybills} | Strona {(_pageIndex + 1)}/{totalPages} | {_pageSize} / str.{searchLabel}";

            // With a single page both buttons are disabled. Otherwise Prev is enabled after page 0
            // and Next before the last page.
            var hasPager = totalPages > 1;
            btnPrev.Enabled = hasPager && _pageIndex > 0;
            btnNext.Enabled = hasPager && _pageIndex < totalPages - 1;
        }
       
        /// <summary>
        /// Runs on the worker thread and touches no controls. The loaded data goes back through
        /// e.Result and the shared lists. On an exception e.Result stays null and errMsg carries
        /// the text for the completion handler.
        /// </summary>
        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            errMsg = string.Empty;
            try
            {
                LoadArgs dr = (LoadArgs)e.Argument;

                // Delivery types are cached after the first load, so later pages skip this query.
                if (lShippings.Count == 0)
                {
                    lShippings = DeliveryTypes(ConnStrEmo);
                }

                using var ctx = new ModelPackage(ConnStrEmo);
                // Read-only query with no tracking for the current shop setting. The filters, sort
                // and paging below are added to it before anything is executed.
                IQueryable<waybill> query = ctx.Waybills.AsNoTracking().Where(a => a.Setting == IdUstawienia);

                if (!string.IsNullOrEmpty(ComputerId))
                    query = query.Where(a => a.HostName == ComputerId);

                // The trimmed search text is split into words. Each word adds its own Where, so a
                // row must match every word, and each word may match any one of the listed fields.
                var searchText = (dr.SearchText ?? "").Trim();
                if (searchText.Length > 0)
                {
                    // Splits on spaces, tabs and line breaks and keeps at most 10 words. With "ABC
                    // 1234" a row must contain "ABC" in one text field and also contain "1234" in
                    // a text field or have DocumentId 1234.
                    var tokens = searchText
                        .Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(t => t.Trim())
                        .Where(t => t.Length > 0)
                        .Take(10)
                        .ToList();

                    foreach (var token in tokens)
                    {
                        // Each Where captures its own copy of the word, so every filter compares
                        // against its own value.
                        var t = token;
                        // The integer check runs in C# before the query is built. DocumentId
                        // equality is therefore part of the test only for words that parse as an
                        // int, and text words cannot cause a conversion error in SQL.
                        bool isInt = int.TryParse(t, out var docId);
                        query = query.Where(w =>
                            (w.Number ?? "").Contains(t) ||
                            (w.TrackingNumber ?? "").Contains(t) ||
                            (w.Customer ?? "").Contains(t) ||
                            (w.DocumentNumber ?? "").Contains(t) ||
                            (isInt && w.DocumentId.HasValue && w.DocumentId.Value == docId)
                        );
                    }
                }

                // Newest activity first: UpdateDate, falling back to Date and then
                // DateTime.MinValue. Id descending breaks ties so that rows do not move between
                // pages from one query to the next.
                query = query
                    .OrderByDescending(a => a.UpdateDate ?? a.Date ?? DateTime.MinValue)
                    .ThenByDescending(a => a.Id);

                // Counted on the filtered query before Skip/Take, so the total covers all pages.
                // This costs a second round trip to the database.
                var total = query.Count();
                // Skips PageIndex * PageSize rows. Page 2 with 100 rows per page skips 200 and
                // returns rows 201 to 300 of the sorted result.
                var items = query
                    .Skip(dr.PageIndex * dr.PageSize)
                    .Take(dr.PageSize)
                    .ToList();

               if (lCurriers.Count == 0)
                {
                    // The carrier list is cached after the first load.
                    lCurriers = GetCurriers();
                }

                if (lUsers.Count == 0)
                {
                    // The app users for the AppUserId combo column are cached after the first
                    // load.
                    lUsers = ctx.AppUsers.ToList();
                }

                modelShiplings = ctx.Shippings.ToList();

                if (lFlags.Count == 0)
                {
                     // The flag query runs once, with the ERP database name put into the format
                     // string.
                     var queryFlag = string.Format(QueryFlag, ERPDB);
                     lFlags = ctx.Database.SqlQuery<UniversalControl.Flag>(queryFlag).ToList();
                }

                // Optional SQL fragments stay empty strings when their feature is off, so the
                // placeholders in QueryPakowanieItem collapse to nothing.
                string colShowServices = string.Empty;
                string joinShowServices = string.Empty;
                string joinShowQty = string.Empty;
                string colShowImage = QueryPakowanieItemField;

                // Reads uDeliveryMain, so a null uDeliveryMain fails the load here.
                if (uDeliveryMain.ShowServices)
                    colShowServices = UniversalControl.AddShowServices(IdProgramu);

                // The join templates receive the "[ERPDB]." prefix as {0}, which points them at
                // the ERP database.
                if (!string.IsNullOrEmpty(QueryPakowanieItemJoin))
                    joinShowServices = string.Format(QueryPakowanieItemJoin, $"[{ERPDB}].");

                if (!string.IsNullOrEmpty(QueryPakowanieLocationJoin))
                    joinShowQty = string.Format(QueryPakowanieLocationJoin, $"[{ERPDB}].");

                // An empty page skips the order-line query, because the IN list built from
                // DocumentIds would be empty. lItems then becomes a new empty list, so the child
                // template shows nothing.
                if (items.Count > 0)
                {
                    // Only waybills with a DocumentId contribute to the list. For example, a page
                    // holding documents 15 and 22 puts "15,22" into {0}.
                    var queryPack = string.Format(
                        QueryPakowanieItem,
                        string.Join(",", items.Where(a => a.DocumentId.HasValue).Select(a => a.DocumentId)),
                        $"[{ERPDB}].",
                        colShowServices,
                        joinShowServices,
                        colShowImage,
                        QueryPakowanieLocation,
                        joinShowQty);

                    // IdUstawienia is passed as the SQL parameter of the formatted query. The
                    // result replaces lItems as a new list, which the completion handler then
                    // rebinds.
                    var pack = ctx.Database.SqlQuery<UniversalControl.ItemPack>(queryPack, IdUstawienia).ToList();

                    this.lItems = pack;

                }
                else
                {
                    lItems = new List<UniversalControl.ItemPack>();
                }

                // The page rows and the total across all pages travel back to the UI thread
                // together.
                e.Result = new LoadResult
                {
                    Waybills = items,
                    Total = total
                };
            }
            catch (Exception ex)
            {
                // The message is also written to the event log when a logger is set. No result is
                // set, so the completion handler must stop at errMsg.
                errMsg = $"Błąd przy ładowaniu listów. Opis: {ex.Message}";
                evLog?.WriteEntry(errMsg, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Hides any existing "Image" column and makes sure a single GridViewImageColumn named
        /// "ImageColumn" exists for the Image field. It creates that column on the first call and
        /// only toggles its visibility on later calls.
        /// </summary>
        private void ConfigureImageColumn(GridViewTemplate template, bool showImageColumn)
        {
            var existingColumn = template.Columns["Image"];
            if (existingColumn != null)
            {
                existingColumn.IsVisible = false;
            }

            var imageColumn = template.Columns.OfType<GridViewImageColumn>().FirstOrDefault(c => c.Name == "ImageColumn");
            if (imageColumn == null)
            {
                imageColumn = new GridViewImageColumn
                {
                    Name = "ImageColumn",
                    FieldName = "Image",
                    HeaderText = "Zdjęcie",
                    Width = 80,
                    ImageLayout = ImageLayout.Zoom,
                    DataType = typeof(byte[])
                };
                template.Columns.Add(imageColumn);
            }

            imageColumn.IsVisible = showImageColumn;
        }

        /// <summary>
        /// Builds the read-only child template bound to lItems and links it to the master rows by
        /// DocumentId = OrderID. Expanding a waybill row then lists the lines whose OrderID equals
        /// that waybill's DocumentId. It must run only once per grid, which _hierarchyInitialized
        /// ensures.
        /// </summary>
        private void InitHierarchyTemplateOnDemand()
        {
            _detailTemplate = new GridViewTemplate
            {
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowAddNewRow = false,
                AllowDeleteRow = false,
                AllowEditRow = false,
                AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill,
                DataSource = lItems
            };

            // OrderID is hidden but needed, because the relation below uses it as the child key.
            _detailTemplate.Columns.Add(new GridViewDecimalColumn("OrderID") { FieldName = "OrderID", IsVisible = false });
            _detailTemplate.Columns.Add(new GridViewDecimalColumn("LP") { FieldName = "LP", HeaderText = "LP" });
            _detailTemplate.Columns.Add(new GridViewTextBoxColumn("SKU") { FieldName = "SKU", HeaderText = "Symbol" });
            _detailTemplate.Columns.Add(new GridViewTextBoxColumn("Name") { FieldName = "Name", HeaderText = "Nazwa", Width = 200 });
            // Quantities are shown with two decimals, for example 3 as "3.00" in a culture that
            // uses a dot.
            _detailTemplate.Columns.Add(new GridViewDecimalColumn("Qty") { FieldName = "Qty", HeaderText = "Ilość", FormatString = "{0:N2}" });
            _detailTemplate.Columns.Add(new GridViewTextBoxColumn("EAN") { FieldName = "EAN", HeaderText = "EAN" });
            _detailTemplate.Columns.Add(new GridViewCheckBoxColumn("Pack") { FieldName = "Pack", HeaderText = "Spak.", IsVisible = false });
            _detailTemplate.Columns.Add(new GridViewTextBoxColumn("Location")
            {
                FieldName = "Location",
                HeaderText = "Lokacja",
                IsVisible = false
            });

            var imageColumn = new GridViewImageColumn
            {
                Name = "Image",
                FieldName = "Image",
                HeaderText = "Zdjęcie",
                Width = 80,
                ImageLayout = ImageLayout.Zoom,
                DataType = typeof(byte[])
            };
            _detailTemplate.Columns.Add(imageColumn);
            // The photo column is shown only when ShowImage is set in the delivery settings.
            imageColumn.IsVisible = uDeliveryMain.ShowImage;

            dGVWaybill.MasterTemplate.Templates.Add(_detailTemplate);

            // The master column "DocumentId" is paired with the child column "OrderID". A waybill
            // with no DocumentId has no child rows.
            var relation = new GridViewRelation(dGVWaybill.MasterTemplate, _detailTemplate);
            relation.ParentColumnNames.Add("DocumentId");
            relation.ChildColumnNames.Add("OrderID");
            dGVWaybill.Relations.Add(relation);
        }

       
        /// <summary>
        /// On failure it shows the message, stops the waiting bar and returns before binding
        /// anything, so the grid keeps the previous page and the pager buttons stay disabled.
        /// </summary>
        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg != string.Empty)
            {
                MessageBox.Show(errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                radWaitingBar1.StopWaiting();
                return;
            }

            // The total is read null-safely. Binding below assumes result is present, which holds
            // whenever errMsg is empty.
            var result = e.Result as LoadResult;
            _totalWaybills = result?.Total ?? 0;

            // On the first load the child template is built and the combo columns get their lookup
            // sources. Later loads only rebind the data.
            if (!_hierarchyInitialized)
            {
                InitHierarchyTemplateOnDemand();
                _hierarchyInitialized = true;

                // The combo columns are read-only and only turn the stored ids into names. Each
                // looks up the Id value and shows Name, or UserName for the users.
                var shipmentCol = dGVWaybill.Columns["Template"] as GridViewComboBoxColumn;
                shipmentCol.DataSource = modelShiplings;
                shipmentCol.DisplayMember = "Name";
                shipmentCol.ValueMember = "Id";

                var carrierCol = dGVWaybill.Columns["Carrier"] as GridViewComboBoxColumn;
                carrierCol.DataSource = lCurriers;
                carrierCol.DisplayMember = "Name";
                carrierCol.ValueMember = "Id";

                var typeShipmentCol = dGVWaybill.Columns["Shipment"] as GridViewComboBoxColumn;
                typeShipmentCol.DataSource = lShippings;
                typeShipmentCol.DisplayMember = "Name";
                typeShipmentCol.ValueMember = "Id";

                var typePrintCol = dGVWaybill.Columns["TypePrinter"] as GridViewComboBoxColumn;
                // The Wydruk column resolves TypePrinter ids through the printer-type list in
                // PrinterHelper.
                typePrintCol.DataSource = PrinterHelper.TypePrinters;
                typePrintCol.DisplayMember = "Name";
                typePrintCol.ValueMember = "Id";

                var flagCol = dGVWaybill.Columns["FlagId"] as GridViewComboBoxColumn;
                flagCol.DataSource = lFlags;
                flagCol.DisplayMember = "Name";
                flagCol.ValueMember = "Id";

                var userCol = dGVWaybill.Columns["AppUserId"] as GridViewComboBoxColumn;
                userCol.DataSource = lUsers;
                userCol.DisplayMember = "UserName";
                userCol.ValueMember = "Id";
            }
            else
            {
                // Each load builds a new lItems list, so the child template must be pointed at the
                // new instance or it keeps showing the old lines.
                _detailTemplate.DataSource = lItems;
            }

            dGVWaybill.DataSource = result.Waybills;

            // Column widths are fitted first, then the saved column order and visibility for this
            // form are applied from "<form name>.xml".
            dGVWaybill.BestFitColumns(BestFitColumnMode.AllCells);
            FormVisibilityColumns.LoadTableOrder(Name + ".xml", EmoProgramName, dGVWaybill, evLog);
            dGVWaybill.ContextMenuOpening += FormVisibilityColumns.ContextMenuOpening;
            // The context menu is attached only after data is bound, so its actions always act on
            // loaded rows.
            dGVWaybill.ContextMenuStrip = cmsMain;

            // The title and pager buttons are updated before the waiting bar stops.
            UpdatePagerUi();
            radWaitingBar1.StopWaiting();
        }

        private void drukujTSMI_Click(object sender, EventArgs e)
        {
        }

        #region Menu kontekstowe Listów przewozowych 

        #region Sprawdź listy od 14 dni


        /// <summary>
        /// Sprawdza status listów
        /// </summary>
        /// <param name="days">Ile dni wstecz sprawdzać</param>
        /// <param name="force">Czy sprawdzać wszystkie listy, także te już aktualizowane</param>
        /// <param name="input">Dane połączenia i konfiguracji</param>
        public static void CheckWaybills(int days, bool force, InputCheckWaybill input)
        {
            // Sprawdzam dzień, z którego bierze pod uwagę listy do sprawdzenia: datę minimalną
            DateTime date;

            // Works only from the InputCheckWaybill it is given and touches no form state, so it
            // can run outside this window. The outer catch logs failures in setup or querying.
            // Each waybill has its own try so that one bad waybill does not stop the others.
            try
            {
                // Połączenie z listami
                using var ctx = new ModelPackage(input.ConnStrEmo);
                {
                    // Ustawiam datę minimalną
                    date = DateTime.Now.AddDays(-1 * days);

                    // Pobieram wszystkie listy od tej daty, czyli dzisiejszy dzień minus '<c>n</c>' dni.
                    var waybills = ctx.Waybills.Where(a => a.sklepy.s_Id == input.IdUstawienia && a.Date > date).ToList();

                    // Pobieram informację kto jest spedytorem danego zamówienia
                    var shipping = DeliveryTypes(input.ConnStrEmo);

                    // Jeżeli CheckBox-a nie zaznaczył itd.
                    if (!force)
                    {
                        // Lista listów po filtrze
                        waybills = ctx.Waybills.Where(a => a.sklepy.s_Id == input.IdUstawienia && a.Date > date && (a.UpdateDate == null || a.UpdateDate < date)).ToList();

                        // Without force, waybills updated after the cutoff are skipped. For
                        // example, with days = 3 run on the 10th at noon, a waybill from the 8th
                        // updated on the 9th is skipped, while one never updated or updated before
                        // the 7th at noon is checked.
                        if (input.ErrorLogCmd)
                        {
                            input.evLog.WriteEntry($"Nie włączono opcji wymuszenie  przy sprawdzaniu listów przewozowych.", EventType.Information);
                        }

                    }
                    else
                    {
                        if (input.ErrorLogCmd)
                        {
                            input.evLog.WriteEntry($"Włączona opcja wymuszania przy sprawdzaniu listów przewozowych.", EventType.Information);
                        }
                    }

                    if (input.ErrorLogCmd)
                    {
                        input.evLog.WriteEntry($"Sprawdzanie listów przewozowych. Ilość listów do sprawdzenia: {waybills.Count}.", EventType.Information);
                    }

                    // 1-based counter reported as progress together with the total count.
                    // bwExport_ProgressChanged turns the pair into a percentage.
                    var iterator = 1;

                    // Przechodzę w pętli po wszyskich ListachPrzewozowych spełniających powyższy warunek.
                    foreach (var xWaybill in waybills)
                    {
                        // Cancellation is checked before each waybill. Esc in the form calls
                        // CancelAsync, and after the break StaticConn is still disposed below.
                        if (input.Worker != null && input.Worker.CancellationPending)
                            break;

                        try
                        {
                            if (input.ErrorLogCmd)
                            {
                                input.evLog.WriteEntry($"Sprawdzanie listu:{xWaybill.TrackingNumber}. Iteracja: {iterator}.", EventType.Information);
                            }

                            var msg = string.Empty;

                            // The waybill's delivery type supplies both the carrier implementation
                            // and the auth prefix. If no type matches Shipment, the next line
                            // throws, and the catch below logs it for this waybill only.
                            var delivery = shipping.FirstOrDefault(a => a.Id == xWaybill.Shipment);

                            // Pobieram interfejs przesyłki pod konretnego spedytora
                            var parcel = Fabryka.WybierzSpedytora((int)delivery.Id, input.ConnStrEmo);
                            // The carrier name is mapped to a prefix that selects which stored
                            // settings hold this carrier's credentials.
                            var delPrefix = ChooseCurrier(GetCurrierName(delivery.Currier));
                            
                            // Credentials are read for the waybill's own template, or template 0
                            // when none is stored.
                            var authorization = new bralaVik.Rejestry.Helpers.Delivery(input.ConnStrEmo, input.EmoProgramName, input.IdUstawienia, xWaybill.Template ?? 0).SetObject<AuthParcel>(delPrefix.Prefix);
                            
                            // Missing identifiers are sent as empty strings, and the label type
                            // falls back to 0. Which identifiers a carrier needs is decided by the
                            // parcel implementation.
                            var xResultCheck = parcel.CheckPackage(new InputLabel
                            {
                                Authorization = authorization,
                                OrderId = !string.IsNullOrEmpty(xWaybill.CurrierOrder) ? xWaybill.CurrierOrder : string.Empty,
                                ShipmentId = !string.IsNullOrEmpty(xWaybill.Number) ? xWaybill.Number : string.Empty,
                                TrackingNumber = !string.IsNullOrEmpty(xWaybill.TrackingNumber) ? xWaybill.TrackingNumber : string.Empty,
                                LabelType = xWaybill.Label ?? 0
                            }, new ConfigParcel
                            {
                                ConnStrEmo = input.ConnStrEmo,
                                IsDebug = input.EnableDebug
                            });

                            // There are three failure outcomes: no response, Result false, or an
                            // empty Status. Each is logged as an error and leaves the waybill
                            // unchanged. Only a non-empty status updates the record.
                            if (xResultCheck != null)
                            {
                                if (xResultCheck.Result)
                                {
                                    if (!string.IsNullOrEmpty(xResultCheck.Status))
                                    {
                                        msg = $"Status został sprawdzony. Obecny status to:{xResultCheck.Status}";
                                        xWaybill.State = xResultCheck.Status;
                                        // UpdateDate is stamped with the current time, so
                                        // non-forced runs skip this waybill until the stamp is
                                        // older than their cutoff.
                                        xWaybill.UpdateDate = DateTime.Now;

                                        if (!string.IsNullOrEmpty(xWaybill.TrackingNumber))
                                        {
                                            xWaybill.TrackingNumber = xWaybill.TrackingNumber;
                                        }

                                        // Saved at once, so a later failure in event handling does
                                        // not undo the new status.
                                        ctx.SingleUpdate(xWaybill);

                                        // When the carrier returns an event history, each new
                                        // event is stored and may change a flag. Otherwise the
                                        // single current status is handled the same way.
                                        if (xResultCheck.DeliveryEvents != null && xResultCheck.DeliveryEvents.Count > 0)
                                        {
                                            // Events are processed oldest first, so states are
                                            // stored and flags applied in the order the carrier
                                            // reported them.
                                            foreach (var xEvent in xResultCheck.DeliveryEvents.OrderBy(a => a.Date))
                                            {
                                                // Duplicates are matched by code only, ignoring case
                                                // and surrounding spaces. " Delivered" and
                                                // "delivered" count as the same event, even with
                                                // different dates, and a stored code is never
                                                // inserted or flagged again.
                                                var eventExist = ctx.Waybill_states.Where(a => a.way_state_Waybill == xWaybill.Id && a.way_state_Code.Trim().ToLower() == xEvent.Code.Trim().ToLower()).FirstOrDefault();

                                                if (eventExist == null)
                                                {
                                                    // Waybill_flags maps a carrier status code to an ERP
                                                    // flag for this shop setting, matched in the same
                                                    // case- and space-insensitive way.
                                                    var xFlaga = ctx.Waybill_flags.Where(a => a.wayf_Setting == input.IdUstawienia && a.wayf_Code.Trim().ToLower() == xEvent.Code.Trim().ToLower()).FirstOrDefault();

                                                    // The ERP flag changes only when the waybill belongs
                                                    // to a document and the code maps to a positive
                                                    // flag. Otherwise only the state row below is
                                                    // stored.
                                                    if (xWaybill.DocumentId != null && xFlaga != null)
                                                    {
                                                        if (xFlaga.wayf_Flag != null && xFlaga.wayf_Flag > 0)
                                                        {
                                                            var inputData = new InputChangeFlag
                                                            {
                                                                UrlAPI = input.UrlAPI,
                                                                OnlyOneConnection = input.OnlyOneConnection,
                                                                OrderId = xWaybill.DocumentId ?? 0,
                                                                FlagId = (int)xFlaga.wayf_Flag,
                                                                AppConfig = input.AppConfig,
                                                                IdUstawienia = input.IdUstawienia,
                                                                evLog = input.evLog,
                                                                IdProgramu = input.IdProgramu,
                                                                UserID = input.UserID
                                                            };
                                                            // ChangeFlag reuses StaticConn across waybills in
                                                            // this pass when it can.
                                                            var xResult = ChangeFlag(inputData);

                                                            // A failed flag change is only logged. The state row
                                                            // is still inserted below, and because stored codes
                                                            // are skipped later, this event's flag change is not
                                                            // attempted again.
                                                            if (!xResult.Result)
                                                            {
                                                                input.evLog.WriteEntry($"Błąd podczas dodawania flagi do zamówienia:{xWaybill.DocumentId ?? 0}. List:{xWaybill.TrackingNumber}. Opis: {xResult.Message} ", EventType.Warning);
                                                            }
                                                            else
                                                            {
                                                                // The successful flag change is recorded in the
                                                                // wyslane log against the document, with the event
                                                                // code as its status.
                                                                var log = new model.wyslane
                                                                {
                                                                    log_Data = DateTime.Now,
                                                                    log_Dokument = xWaybill.DocumentId.Value,
                                                                    log_Sklep = input.IdUstawienia,
                                                                    log_Typ = 20,
                                                                    log_ShopStatus = null,
                                                                    log_Status = xEvent.Code
                                                                };

                                                                ctx.SingleInsert(log);
                                                                if (input.ErrorLogCmd)
                                                                {
                                                                    input.evLog.WriteEntry($"Dodano flagę do zamówienia:{xWaybill.DocumentId ?? 0}. List:{xWaybill.TrackingNumber}. Opis: {xResult.Message} ", EventType.Information);
                                                                }
                                                            }

                                                        }
                                                    }

                                                    // The event is stored with its date, code,
                                                    // description and depot. This row is what makes the
                                                    // duplicate check skip the same code next time.
                                                    var xInsert = new waybill_state
                                                    {
                                                        way_state_Date = xEvent.Date,
                                                        way_state_Code = xEvent.Code,
                                                        way_state_Desc = xEvent.Description,
                                                        way_state_Waybill = xWaybill.Id,
                                                        way_state_Depot = xEvent.Depot
                                                    };

                                                    ctx.SingleInsert(xInsert);

                                                }
                                                else
                                                {
                                                    if (input.ErrorLogCmd)
                                                    {
                                                        input.evLog.WriteEntry($"Zdarzenie już istnieje w bazie danych. List: {xWaybill.TrackingNumber}. Zdarzenie: {xEvent.Code}", EventType.Information);
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // Single-status path: the same code-based duplicate
                                            // check as for events, applied to Status itself.
                                            if (ctx.Waybill_states.Where(a => a.way_state_Waybill == xWaybill.Id && a.way_state_Code.Trim().ToLower() == xResultCheck.Status.Trim().ToLower()).FirstOrDefault() == null)
                                            {
                                                var xFlaga = ctx.Waybill_flags.Where(a => a.wayf_Setting == input.IdUstawienia && a.wayf_Code.Trim().ToLower() == xResultCheck.Status.Trim().ToLower()).FirstOrDefault();

                                                if (xWaybill.DocumentId != null && xFlaga != null)
                                                {
                                                    if (xFlaga.wayf_Flag != null && xFlaga.wayf_Flag > 0)
                                                    {
                                                        var inputData = new InputChangeFlag
                                                        {
                                                            UrlAPI = input.UrlAPI,
                                                            OnlyOneConnection = input.OnlyOneConnection,
                                                            OrderId = xWaybill.DocumentId ?? 0,
                                                            FlagId = (int)xFlaga.wayf_Flag,
                                                            AppConfig = input.AppConfig,
                                                            IdUstawienia = input.IdUstawienia,
                                                            evLog = input.evLog,
                                                            IdProgramu = input.IdProgramu,
                                                            UserID = input.UserID
                                                        };
                                                        // Same flag rule as for events: a linked document
                                                        // and a positive mapped flag are both needed.
                                                        var xResult = ChangeFlag(inputData);

                                                        if (!xResult.Result)
                                                        {
                                                            input.evLog.WriteEntry($"Błąd podczas dodawania flagi do zamówienia:{xWaybill.DocumentId ?? 0}. List: {xWaybill.TrackingNumber} Opis: {xResult.Message} ", EventType.Warning);
                                                        }
                                                        else
                                                        {
                                                            var log = new model.wyslane
                                                            {
                                                                log_Data = DateTime.Now,
                                                                log_Dokument = xWaybill.DocumentId.Value,
                                                                log_Sklep = input.IdUstawienia,
                                                                log_Typ = 20,
                                                                log_ShopStatus = null,
                                                                log_Status = xResultCheck.Status
                                                            };
                                                            ctx.SingleInsert(log);
                                                        }

                                                    }
                                                }


                                                // Stored with the response's Created date and
                                                // Message as the description. There is no depot in
                                                // this path.
                                                var xInsert = new waybill_state
                                                {
                                                    way_state_Date = xResultCheck.Created,
                                                    way_state_Code = xResultCheck.Status,
                                                    way_state_Desc = xResultCheck.Message,
                                                    way_state_Waybill = xWaybill.Id
                                                };

                                                ctx.SingleInsert(xInsert);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Result was true but the status was empty. This counts as
                                        // an error and leaves the waybill untouched.
                                        msg = $"Błąd podczas sprawdzania listu: {xWaybill.TrackingNumber}. Opis: Zwrócono pusty status.";
                                        input.evLog.WriteEntry(msg, EventType.Error);
                                    }
                                }
                                else
                                {
                                    msg = $"Błąd podczas sprawdzania listu : {xWaybill.TrackingNumber}. Opis: {xResultCheck.Message}";
                                    input.evLog.WriteEntry(msg, EventType.Error);
                                }
                            }
                            else
                            {
                                msg = $"Błąd podczas sprawdzania listu: {xWaybill.TrackingNumber}. Opis: Brak odpowiedzi z serwera.";
                                input.evLog.WriteEntry(msg, EventType.Error);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Logs the full exception text, including the stack, then goes on to
                            // the next waybill.
                            input.evLog.WriteEntry($"Błąd podczas sprawdzania statusów listów przewozowych. List: {xWaybill.TrackingNumber}. Opis: {ex} ", EventType.Exception);
                        }

                        // Progress is reported after every waybill, whether or not its check
                        // succeeded.
                        if (input.Worker != null)
                            input.Worker.ReportProgress(iterator, waybills.Count);
                        iterator += 1;
                   }
                }

                // The cached ERP connection does not outlive this pass. The next ChangeFlag call
                // opens a new one.
                if (StaticConn != null)
                {
                    StaticConn.Dispose();
                    StaticConn = null;
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged here. Waybills already handled before the failure
                // keep their saved changes.
                input.evLog.WriteEntry($"Błąd podczas sprawdzania statusów listów przewozowych. Opis: {ex.Message}", EventType.Exception);
            }
        }

        /// <summary>
        /// Settings for CheckWaybills. Worker is optional: when null there is no progress and no
        /// cancellation.
        /// </summary>
        public class InputCheckWaybill
        {
            public bool OnlyOneConnection { get; set; }
            public bool EnableDebug { get; set; }
            public BackgroundWorker Worker { get; set; }
            public string ConnStrEmo { get; set; }
            public int IdUstawienia { get; set; }
            public string EmoProgramName { get; set; }
            public EventLogHelper evLog { get; set; }
            public IDbConnectionConfigurationParameters AppConfig { get; set; }
            public int IdProgramu { get; set; }
            public int UserID { get; set; }
            public bool ErrorLogCmd { get; set; }
            public string UrlAPI { get; set; } = string.Empty;
        }
/// <summary>
/// Builds a task dialog that asks how many days back to check. The radio button Tags hold the day
/// counts, and the checkbox sets force. Nothing starts unless a radio button is chosen and
/// "Sprawdź" is clicked.
/// </summary>
private void tsmiCheckAll_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            var page = new RadTaskDialogPage
            {
                Caption = "Sprawdzanie listów",
                Heading = "Wybór opcji. Jeżeli nie zaznaczyć opcji sprawdź wszystkie sprawdzi tylko te które nie były aktualizowane. ",
                Text = "Wybierz ile dni wstecz sprawdzać listy:",
                Icon = RadTaskDialogIcon.ShieldSuccessGreenBar
            };
            page.Icon.SvgImage = RadTaskDialogIcon.GetSvgImage((Telerik.WinControls.UI.TaskDialog.RadTaskDialogIconImage)7, new Size(32, 32));
            page.RadioButtons = new RadItemOwnerGenericCollection<RadTaskDialogRadioButton>
            {
                new RadRadioButtonElement { Text = "1 dzień", Tag = 1 },
                new RadRadioButtonElement { Text = "2 dni", Tag = 2 },
                new RadRadioButtonElement { Text = "3 dni", Tag = 3 },
                new RadRadioButtonElement { Text = "5 dni", Tag = 5 },
                new RadRadioButtonElement { Text = "10 dni", Tag = 10 },
                new RadRadioButtonElement { Text = "14 dni", Tag = 14 },
                new RadRadioButtonElement { Text = "21 dni", Tag = 21 },
                new RadRadioButtonElement { Text = "30 dni", Tag = 30 }
            };

            var verificationCheck = new RadTaskDialogVerificationCheckBox { Text = "Sprawdź wszystkie" };
            verificationCheck.CheckStateChanged += (v, w) =>
            {
                // force follows the checkbox immediately, so the value in place when the button is
                // clicked is the one CheckWaybills receives.
                force = verificationCheck.Checked;
            };
            page.Verification = verificationCheck;
            var button = new RadTaskDialogButton { Text = "Sprawdź" };
            button.Click += (x, y) =>
            {
                // The chosen radio button's Tag is parsed into days. "5 dni" carries Tag 5, so
                // CheckWaybills looks back 5 days.
                var selected = page.RadioButtons.OfType<RadRadioButtonElement>().FirstOrDefault(r => r.IsChecked);

                if (selected != null)
                {
                    ActionId = Action.CheckAll;
                    int.TryParse(selected.Tag.ToString(), out days);

                    radWaitingBar1.AssociatedControl = panelMain;
                    radWaitingBar1.StartWaiting();
                    // The completion handler reloads the current page after the pass, so updated
                    // statuses appear.
                    bwExport.RunWorkerAsync();
                    return;
                }
                else
                {
                    RadMessageBox.Show("Nie wybrano żadnej opcji.");
                }
            };
            page.DefaultButton = button;
            page.CommandAreaButtons.Add(button);
            RadTaskDialog.ShowDialog(page, (RadTaskDialogStartupLocation)1);
        }


        #endregion

        #region Drukuj list
        /// <summary>
        /// The sender's Text is the printer SKU that becomes PrintName, and its TypePrint and
        /// TypeLabel come from the label format whose submenu holds it. Only the first selected row
        /// is printed.
        /// </summary>
        private void Printer_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            try
            {
                var item = (WayBillToolStripItem)sender;
               
                // The selection is read before the worker starts, because bwExport_DoWork must not
                // touch the grid.
                var selected = dGVWaybill.SelectedRows;
                if(dGVWaybill.SelectedRows.Count > 0)
                {
                    PrintName = item.Text;
                    ActionId = Action.Print;
                    TypePrint = item.TypePrint;
                    TypeLabel = item.TypeLabel;
                    ShipmentId = (long)selected.FirstOrDefault().Cells["Id"].Value;
                    radWaitingBar1.AssociatedControl = panelMain;
                    radWaitingBar1.StartWaiting();
                    bwExport.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Proszę zaznaczyć jeden rekord do wydrukowania listu.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show($"Błąd podczas wyboru drukarki. Opis: {ex.Message}", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Withdraws the first selected waybill at the carrier. On success the completion handler
        /// reloads the page.
        /// </summary>
        private void cancelTSMI_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            var selected = dGVWaybill.SelectedRows;
            if (dGVWaybill.SelectedRows.Count > 0)
            {
                ActionId = Action.Cancel;
                ShipmentId = (long)selected.FirstOrDefault().Cells["Id"].Value;
                radWaitingBar1.AssociatedControl = panelMain;
                radWaitingBar1.StartWaiting();
                bwExport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć jeden rekord do wycofania listu.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for a target file named after the carrier and tracking number, then starts Save on
        /// bwExport. Nothing runs if the dialog is cancelled.
        /// </summary>
        private void saveTSMI_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            var selected = dGVWaybill.SelectedRows;
            if (dGVWaybill.SelectedRows.Count > 0)
            {
                var item = (WayBillToolStripItem)sender;
                TypePrint = (int)item.TypePrint;
                TypeLabel = (int)item.TypeLabel;

                // The carrier name is used in the file name when the id is known. Otherwise the
                // raw Carrier value is used.
                var currier = lCurriers.FirstOrDefault(a => a.Id == (int)selected.FirstOrDefault().Cells["Carrier"].Value);

                // TypePrint 0 or 1 proposes a PDF file and 2 a text file. For example, carrier
                // "ABC" with tracking number "123" and TypePrint 2 gives "Etykieta_ABC_123.txt".
                // Any other value keeps the dialog's previous filter and name.
                switch (item.TypePrint)
                {
                    case 0:
                    case 1:
                        saveFileDialog1.Filter = "Plik PDF (*.pdf)|*.pdf|All Files (*.*)|*.*";
                        saveFileDialog1.FileName = $"Etykieta_{(currier != null ? currier.Name : selected.FirstOrDefault().Cells["Carrier"].Value)}_{selected.FirstOrDefault().Cells["TrackingNumber"].Value}.pdf";
                        break;
                    case 2:
                        saveFileDialog1.Filter = "Plik PDF (*.txt)|*.txt|All Files (*.*)|*.*";
                        saveFileDialog1.FileName = $"Etykieta_{(currier != null ? currier.Name : selected.FirstOrDefault().Cells["Carrier"].Value)}_{selected.FirstOrDefault().Cells["TrackingNumber"].Value}.txt";
                        break;
                    default:
                        break;
                }
            
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FileName = saveFileDialog1.FileName;
                    ActionId = Action.Save;
                    ShipmentId = (long)selected.FirstOrDefault().Cells["Id"].Value;
                    radWaitingBar1.AssociatedControl = panelMain;
                    radWaitingBar1.StartWaiting();
                    bwExport.RunWorkerAsync();
                }
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć jeden rekord do eksprtu listu do pliku.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Return
        /// <summary>
        /// Sets an ERP flag on one order through the order object from GetZamowienia. A connection
        /// is opened when none is cached or IdProgramu is 7. It is stored in StaticConn only when
        /// IdProgramu is not 7, so program 7 opens one on every call. Exceptions are caught and
        /// returned as Result false, which also sets StaticConn to null.
        /// </summary>
        public static FlagStatus ChangeFlag(InputChangeFlag input)
        {
            var errMsg = new FlagStatus();

            try
            {
                if (StaticConn == null || input.IdProgramu == 7)
                {
                    var erpConn = lormeVan.Set.Fabryka.GetConn(input.IdProgramu);
                    // The new connection gets the AppConfig twice, as AppConfig and as
                    // DefaultConfig, plus the setting, the API address and a fixed database name.
                    // The GUID is new only when OnlyOneConnection is set and empty otherwise.
                    erpConn.Dane = new Wejcie
                    {
                        AppConfig = input.AppConfig,
                        DefaultConfig = input.AppConfig,
                        IdUstawienia = input.IdUstawienia,
                        EmoDB = "emos2s",
                        UrlAPI = input.UrlAPI,
                        GUID = input.OnlyOneConnection ? Guid.NewGuid().ToString() : string.Empty
                    };

                    // If the connection cannot be opened, no flag change is tried and the result
                    // says there is no ERP connection.
                    if (erpConn.Open())
                    {

                        // Cached for later calls, which then take the else branch and skip opening
                        // a connection.
                        if (input.IdProgramu != 7)
                            StaticConn = erpConn;

                        // The switch to program 6 happens after GetConn has used the original
                        // value, and it changes the caller's input object.
                        if (input.AppConfig.IsNavireo)
                            input.IdProgramu = 6;

                        // The order object is disposed at the end of this block. It uses the ERP
                        // connection without a transaction.
                        using var xZam = lormeVan.Set.Fabryka.GetZamowienia(input.IdProgramu);
                        xZam.Conn = erpConn.Dane.Conn;
                        xZam.Trans = null;
                        xZam.UrlAPI = input.UrlAPI;
                        // Connection details come from AppConfig, with the stored credentials
                        // decrypted through CryptoDES. SecondDatabaseName is preferred over
                        // DatabaseName when it is not empty.
                        xZam.ConnectionInfo = new ConnectionInfo
                        {
                            AppPassword = CryptoDES.Decrypt(input.AppConfig.AppPassword, "CHANGEME"),
                            AppUserName = CryptoDES.Decrypt(input.AppConfig.AppUserName, "CHANGEME"),
                            DatabaseName = !string.IsNullOrEmpty(input.AppConfig.SecondDatabaseName) ? input.AppConfig.SecondDatabaseName : input.AppConfig.DatabaseName,
                            IsWindowsAuthentication = input.AppConfig.IsWindowsAuthentication,
                            Password = CryptoDES.Decrypt(input.AppConfig.Password, "CHANGEME"),
                            Server = input.AppConfig.Server,
                            UserName = CryptoDES.Decrypt(input.AppConfig.UserName, "CHANGEME"),
                            Przekazano = true
                        };
                        var msg = string.Empty;

                        // Sets FlagId on the order with a fixed reason text, under the given user
                        // and shop setting.
                        if (!xZam.ZmienFlage(input.OrderId, 0, input.IdUstawienia, input.UserID, string.Empty, string.Empty, input.FlagId, "Dodanie listu przewozowego", ref msg))
                        {
                            // On failure the message is replaced by the ERP error text and logged.
                            errMsg.Message = $"Błąd podczas aktualizacji flagi przy zmienie statusu przesyłki. Zamówienia: {input.OrderId}. Opis: {xZam.ErrMsg}";
                            input.evLog.WriteEntry(errMsg.Message, EventLogEntryType.Error);
                            errMsg.Result = false;
                        }
                        else
                        {
                            // On success a line is appended to the initially empty message. FlagId
                            // 5 gives a newline followed by "Zmiana flagi (list przewozowy).
                            // Flaga: 5".
                            errMsg.Message += $"{Environment.NewLine}" + "Zmiana flagi (list przewozowy). Flaga: " + input.FlagId;
                            errMsg.Result = true;
                        }
                    }
                    else
                    {
                        errMsg.Message += $"{Environment.NewLine} Brak połączenia z ERP.";
                        errMsg.Result = false;
                    }
                }
                else
                {
                    // Cached path: same program switch and same ConnectionInfo, but on the
                    // connection already held in StaticConn.
                    if (input.AppConfig.IsNavireo)
                        input.IdProgramu = 6;

                    using var xZam = lormeVan.Set.Fabryka.GetZamowienia(input.IdProgramu);
                    xZam.Conn = StaticConn.Dane.Conn;
                    xZam.Trans = null;
                    xZam.ConnectionInfo = new ConnectionInfo
                    {
                        AppPassword = CryptoDES.Decrypt(input.AppConfig.AppPassword, "CHANGEME"),
                        AppUserName = CryptoDES.Decrypt(input.AppConfig.AppUserName, "CHANGEME"),
                        DatabaseName = !string.IsNullOrEmpty(input.AppConfig.SecondDatabaseName) ? input.AppConfig.SecondDatabaseName : input.AppConfig.DatabaseName,
                        IsWindowsAuthentication = input.AppConfig.IsWindowsAuthentication,
                        Password = CryptoDES.Decrypt(input.AppConfig.Password, "CHANGEME"),
                        Server = input.AppConfig.Server,
                        UserName = CryptoDES.Decrypt(input.AppConfig.UserName, "CHANGEME"),
                        Przekazano = true
                    };

                    var msg = string.Empty;

                    if (!xZam.ZmienFlage(input.OrderId, 0, input.IdUstawienia, input.UserID, string.Empty, string.Empty, input.FlagId, "Dodanie listu przewozowego", ref msg))
                    {
                        errMsg.Message = $"Błąd podczas aktualizacji flagi przy zmienie statusu przesyłki. Zamówienia: {input.OrderId}. Opis: {xZam.ErrMsg}";
                        input.evLog.WriteEntry(errMsg.Message, EventLogEntryType.Error);
                        errMsg.Result = false;
                    }
                    else
                    {
                        errMsg.Message +=$"{Environment.NewLine}" + "Zmiana flagi (list przewozowy). Flaga: " + input.FlagId;
                        errMsg.Result = true;
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Setting the cache to null makes the next call open a new connection instead of
                // reusing one that may have failed.
                StaticConn = null;
                errMsg.Message = "Błąd podczas aktualizacji Mapy Flag. Opis: " + ex.Message;
                errMsg.Result = false;
                input.evLog?.WriteEntry("Błąd podczas aktualizacji Mapy Flag. Opis: " + ex.Message, EventLogEntryType.Error);
            }

            return errMsg;
        }
        #endregion

        #region Custom Action

        private void dGVWaybill_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reloads the current page with the current search, or reports that another load is
            // running.
            if (e.KeyCode == Keys.F5)
            {
                if (!bwLoad.IsBusy)
                {
                    radWaitingBar1.AssociatedControl = panelMain;
                    radWaitingBar1.StartWaiting();
                    bwLoad.RunWorkerAsync(new LoadArgs { PageIndex = _pageIndex,PageSize = _pageSize, SearchText = _searchText });
                }
                else
                {
                    MessageBox.Show("Trwa inny proces...", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Ctrl+F8 removes the saved column layout for this form.
            if (e.Control && e.KeyCode == Keys.F8)
            {
                FormVisibilityColumns.RemoveTableOrder($"{Name}.xml", EmoProgramName, dGVWaybill,evLog);
            }
        }
        #endregion

        #endregion

        private void WayBillToolStripItem_WayBillSelected(object sender, WayBillSelectedEventArgs e)
        {
            MessageBox.Show($"Wybrano: TypePrint = {e.TypePrint}, TypeLabel = {e.TypeLabel}");
        }

        /// <summary>
        /// Rebuilds the print and save submenus for the current row's carrier. It hides all
        /// entries, then shows or creates one entry per label format that GetLabels returns for
        /// that carrier. Entries are keyed by format name and reused, so the menus grow only when a
        /// new name appears.
        /// </summary>
        private void dGVWaybill_SelectionChanged(object sender, EventArgs e)
        {
            if (dGVWaybill.CurrentRow != null && dGVWaybill.CurrentRow.Index >= 0)
            {
                try
                {
                    if (dGVWaybill.CurrentRow.Cells["Carrier"].Value != null)
                    {
                        // Formats are filtered by carrier id. A row whose Carrier cell is null
                        // leaves the menus as they were.
                        var formatsSupported = GetLabels().Where(a => (int)a.Currier == (int)dGVWaybill.CurrentRow.Cells["Carrier"].Value).ToList();

                        foreach (ToolStripMenuItem item in drukujTSMI.DropDownItems)
                        {
                            item.Visible = false;
                        }

                        foreach (ToolStripItem item in saveTSMI.DropDownItems)
                        {
                            item.Visible = false;
                        }

                        foreach (var format in formatsSupported)
                        {
                            ToolStripItem printer = drukujTSMI.DropDownItems.Cast<ToolStripItem>().FirstOrDefault(a => a.Text == format.Name);

                            if (printer == null)
                            {
                                var printers = new ToolStripMenuItem(format.Name);
                                // Each print format gets a submenu with one item per printer,
                                // except the "Bez wydruku" entry. The item text is the printer
                                // SKU, which Printer_Click later reads as PrintName.
                                foreach (var print in Printers.GetPrinters())
                                {
                                    if (print.Name != "Bez wydruku")
                                    {
                                        var item = new WayBillToolStripItem(print.SKU)
                                        {
                                            TypePrint = format.TypePrint,
                                            TypeLabel = format.TypeLabel,
                                        };

                                        item.Click += Printer_Click;
                                        printers.DropDownItems.Add(item);
                                    }

                                }
                                drukujTSMI.DropDownItems.Add(printers);
                            }
                            else
                            {
                                printer.Visible = true;
                            }


                            var save = saveTSMI.DropDownItems.Cast<ToolStripItem>().FirstOrDefault(a => a.Text == format.Name);

                            if (save == null)
                            {
                                // Save entries are single items per format. Their click goes
                                // straight to saveTSMI_Click, which reads the format from the
                                // item.
                                var item = new WayBillToolStripItem(format.Name)
                                {
                                    TypePrint = format.TypePrint,
                                    TypeLabel = format.TypeLabel
                                };
                                item.Click += saveTSMI_Click;
                                saveTSMI.DropDownItems.Add(item);
                            }
                            else
                            {
                                save.Visible = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors while building the menus are only logged, so the menu may open with
                    // entries missing.
                    evLog.WriteEntry($"Błąd podczas tworzenia menu kontekstowego (Listy przewozowe). Opis: {ex.Message}", EventLogEntryType.Error);
                }
            }
        }

        #region ButSearch
        private void WayBill_cs_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc requests cancellation only while bwExport runs. CheckWaybills checks for it
            // before each waybill.
            if (e.KeyCode == Keys.Escape && bwExport.IsBusy)
            {
                bwExport.CancelAsync();
            }
        }
       
        #endregion

        #region Work

        private void dGVWaybill_Copying(object sender, GridViewClipboardEventArgs e)
        {
            // The grid's own copy is cancelled and replaced by the text of the current cell only.
            e.Cancel = true;
            if (dGVWaybill.CurrentCell.Value != null)
            {
                try
                {
                    e.DataObject.SetData(DataFormats.Text, false, dGVWaybill.CurrentCell.Value.ToString());
                    Clipboard.SetDataObject(e.DataObject);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd podczas kopiowania. Opis: " + ex.Message);
                }
            }
        }

        private void WayBill_cs_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the column layout under "<form name>.xml", passing the NoSaveGrid setting
            // along.
            FormVisibilityColumns.SaveTableOrder($"{Name}.xml", EmoProgramName, dGVWaybill,evLog, uDeliveryMain.NoSaveGrid);
        }

        #endregion

        /// <summary>
        /// Needs no row selection: every waybill of this setting that is queued for the ERP is
        /// sent.
        /// </summary>
        private void tsmiSendToERP_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            ActionId = Action.SendToErp;
            radWaitingBar1.AssociatedControl = panelMain;
            radWaitingBar1.StartWaiting();
            bwExport.RunWorkerAsync();
        }

        /// <summary>
        /// Three paths: the check-all pass, sending queued waybills to the ERP, or one action on
        /// the waybill with Id ShipmentId. errMsg is reset first, so only this run's message is
        /// shown.
        /// </summary>
        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            errMsg = string.Empty;
            try
            {
                if (ActionId == Action.CheckAll)
                {
                    // bwExport itself is passed as Worker, so CheckWaybills reports progress and
                    // honours Esc.
                    CheckWaybills(days, force, new InputCheckWaybill
                    {
                        UrlAPI = UrlAPI ,
                        OnlyOneConnection  = OnlyOneConnection,
                        AppConfig = AppConfig,
                        ConnStrEmo = ConnStrEmo,
                        EmoProgramName = EmoProgramName,
                        evLog = evLog,
                        IdProgramu = IdProgramu,
                        IdUstawienia = IdUstawienia,
                        UserID = UserID,
                        Worker = bwExport,
                        ErrorLogCmd = ErrorLogCmd,
                        EnableDebug = uDeliveryMain.EnableDebug
                    });
                }
                else if (ActionId == Action.SendToErp)
                {
                    // Collects the queued waybills as orders. An empty list only produces a
                    // message and sends nothing.
                    var lOrders = OrdersKeptForERP(ConnStrEmo, IdUstawienia);

                    if(lOrders.Count == 0)
                    {
                        errMsg = "Brak listów do wysłania do ERP.";
                        error = true;
                    }
                    else
                    {
                        // Hands the queued orders and this form's ERP settings to AddToERP,
                        // together with bwExport as its worker.
                        Orders_cs.AddToERP(new UniversalControl.InuputMakeShipping
                        {
                            UrlAPI = UrlAPI,
                            OnlyOneConnection = OnlyOneConnection,
                            lFlags = lFlags,
                            CollectDataAndSuggest = uDeliveryMain.CollectDataAndSuggest,
                            CreateManualWZ = uDeliveryMain.CreateManualWZ,
                            uDeliveryMain = uDeliveryMain,
                            AppConfig = AppConfig,
                            UserID = UserID,
                            bw = bwExport as BackgroundWorker,
                            evLog = evLog,
                            lOrders = lOrders,
                            IdProgramu = IdProgramu,
                            IdUstawienia = IdUstawienia,
                            ERPDB = ERPDB,
                            EmoProgramName = EmoProgramName,
                            PolePaczki = PolePaczki,
                            PoleSpedytor = PoleSpedytor,
                        }, ConnStrEmo);
                    }

                   

                }
                else
                {
                    // The waybill is read again by id with a tracking context, so updates and
                    // deletes below apply to the stored row. If it no longer exists, nothing
                    // happens and no message is shown.
                    using var ctx = new ModelPackage(ConnStrEmo);
                    {
                        var xWaybill = ctx.Waybills.Where(a => a.Id == ShipmentId).FirstOrDefault();

                        if (xWaybill != null)
                        {
                            // The carrier comes from the cached lShippings. If no delivery type
                            // matches, the next lines throw, and the catch sets an error message
                            // for the action.
                            var shipping = lShippings.Where(a => a.Id == xWaybill.Shipment).FirstOrDefault();

                            // Pobieram interfejs przesyłki pod konretnego spedytora
                            var parcel = Fabryka.WybierzSpedytora(shipping.Id, ConnStrEmo);

                            // Tworzę autoryzacje dla wybranego spedytora
                            // Pobieram nazwę z którą będę szukał w bazie danych.
                            var delPrefix = ChooseCurrier(GetCurrierName(shipping.Currier));
                            if (uDeliveryMain.EnableDebug)
                            {
                                System.Net.ServicePointManager.ServerCertificateValidationCallback += (p, certificate, chain, sslPolicyErrors) =>
                                sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                            }

                            // Credentials for the waybill's own template, used by Check, Cancel,
                            // Print and Save.
                            var authorization = (new bralaVik.Rejestry.Helpers.Delivery(ConnStrEmo, EmoProgramName, IdUstawienia, xWaybill.Template ?? 0)
                                .SetObject<AuthParcel>(delPrefix.Prefix));
                            // Local copies of the print settings taken from the menu item before
                            // the worker started.
                            var typePrint = TypePrint;
                            var typeLabel = TypeLabel;

                            switch (ActionId)
                            {
                                // Return refuses a waybill that is itself a return or that has no
                                // return data, then sends the package prepared by
                                // wydrukujZwrotToolStripMenuItem_Click.
                                case Action.Return:
                                    if (xWaybill.IsReturn)
                                    {
                                        error = true;
                                        errMsg = "Nie można wygenerować zwrotu dla listu, który już jest zwrotem.";
                                        break;
                                    }
                                    if (string.IsNullOrEmpty(xWaybill.ReturnPackage))
                                    {
                                        error = true;
                                        errMsg = "Nie można wygenerować etykiety odwrotnej dla przesyłki, dla której nie zadeklarowano zwrotu.";
                                        break;
                                    }
                                    if (decryptReturn != null)
                                    {
                                        // The carrier is chosen again from decryptReturn.Id, which
                                        // the return dialogs may have changed from the original
                                        // shipment.
                                        parcel = Fabryka.WybierzSpedytora(decryptReturn.Id, ConnStrEmo);
                                        // Wysyłam dane i pobieram listy przewozowe
                                        var xResult = parcel.SendTheParcel(decryptReturn.Package, new ConfigParcel
                                        {
                                            ConnStrEmo = ConnStrEmo,
                                            IsDebug = uDeliveryMain.EnableDebug
                                        });

                                        if (xResult.Result)
                                        {
                                            var lWaybillReturn = new List<waybill>();

                                            // Sprawdzam czy list się wygenerował
                                            foreach (var item in xResult.WallBils)
                                            {
                                                // The return row copies the document fields of the
                                                // original and is marked IsReturn, so it cannot
                                                // produce another return. LaterAddToERP queues it
                                                // for "Wyślij do ERP". The carrier falls back to the
                                                // original delivery's carrier, and the template to
                                                // the original's template.
                                                var waybillSave = new waybill
                                                {
                                                    AppUserId = EmoUserID,
                                                    Carrier = decryptReturn.Carrier ?? (int)shipping.Currier,
                                                    Date = xResult.Created != null ? xResult.Created : DateTime.Now,
                                                    DocumentId = xWaybill.DocumentId,
                                                    Number = item.ShipmentId,
                                                    CurrierOrder = xResult.OrderId,
                                                    Setting = IdUstawienia,
                                                    DocumentNumber = xWaybill.DocumentNumber,
                                                    Shipment = decryptReturn.Id,
                                                    Template = decryptReturn.Template ?? xWaybill.Template,
                                                    Label = xWaybill.Label,
                                                    TypePrinter = xWaybill.TypePrinter,
                                                    State = string.IsNullOrEmpty(xResult.Status) ? "Wygenerowano list" : xResult.Status,
                                                    TrackingNumber = item.TrackingNumber,
                                                    Customer = xWaybill.Customer,
                                                    LaterAddToERP = true,
                                                    FlagId = 0,
                                                    UserId = 0,
                                                    ShippingERP = 0,
                                                    AppVersion = EmoAppVersion,
                                                    HostName = Orders_cs.HostName(),
                                                    TypeLabel = xWaybill.TypeLabel,
                                                    ReturnPackage = null,
                                                    IsReturn = true
                                                };

                                                ctx.SingleInsert(waybillSave);
                                                lWaybillReturn.Add(waybillSave);
                                            }

                                            // The new rows are also added to lWaybills. The grid
                                            // shows them after the reload that follows Return.
                                            lWaybills.AddRange(lWaybillReturn);
                                        }
                                        else
                                        {
                                            error = true;
                                            errMsg = $"Błąd przy generowaniu listu. Opis: {xResult.Message}";
                                        }
                                    }
                                    else
                                    {
                                        error = true;
                                        errMsg = "Błąd podczas deszyfrowania danych zwrotu. Proszę sprawdzić dane w bazie.";
                                    }
                                    
                                break;
                                // Checks one waybill with the same storing and flag rules as
                                // CheckWaybills, but with this form's settings, and reports the
                                // result in errMsg. The label type comes from the menu selection
                                // instead of the stored Label.
                                case Action.Check:
                                    {
                                        // Wysyłam żądanie statusu przesyłki  
                                        var xResultCheck = parcel.CheckPackage(new InputLabel
                                        {
                                            Authorization = authorization,
                                            OrderId = !string.IsNullOrEmpty(xWaybill.CurrierOrder) ? xWaybill.CurrierOrder : string.Empty,
                                            ShipmentId = !string.IsNullOrEmpty(xWaybill.Number) ? xWaybill.Number : string.Empty,
                                            TrackingNumber = !string.IsNullOrEmpty(xWaybill.TrackingNumber) ? xWaybill.TrackingNumber : string.Empty,
                                            LabelType = (int)typeLabel
                                        }, 
                                        new ConfigParcel
                                        {
                                            ConnStrEmo = ConnStrEmo,
                                            IsDebug = uDeliveryMain.EnableDebug
                                        });

                                        if (xResultCheck != null)
                                        {
                                            if (xResultCheck.Result)
                                            {
                                                if (!string.IsNullOrEmpty(xResultCheck.Status))
                                                {
                                                    error = false;
                                                    errMsg = $"Status został sprawdzony. Obecny status to:{xResultCheck.Status}";
                                                    xWaybill.State = xResultCheck.Status;
                                                    xWaybill.UpdateDate = DateTime.Now;
                                                    if (!string.IsNullOrEmpty(xWaybill.TrackingNumber))
                                                    {
                                                        xWaybill.TrackingNumber = xWaybill.TrackingNumber;
                                                    }

                                                    ctx.SingleUpdate(xWaybill);

                                                    if (xResultCheck.DeliveryEvents != null && xResultCheck.DeliveryEvents.Count > 0)
                                                    {
                                                        foreach (var xEvent in xResultCheck.DeliveryEvents.OrderBy(a => a.Date))
                                                        {
                                                            // Same code-based duplicate check as in
                                                            // CheckWaybills, so repeating a check stores no
                                                            // duplicate events.
                                                            var eventExist = ctx.Waybill_states.Where(a => a.way_state_Waybill == xWaybill.Id && a.way_state_Code.Trim().ToLower() == xEvent.Code.Trim().ToLower()).FirstOrDefault();

                                                            if (eventExist == null)
                                                            {
                                                                var xFlaga = ctx.Waybill_flags.Where(a => a.wayf_Setting == IdUstawienia && a.wayf_Code.Trim().ToLower() == xEvent.Code.Trim().ToLower()).FirstOrDefault();

                                                                if (xWaybill.DocumentId != null && xFlaga != null)
                                                                {
                                                                    if (xFlaga.wayf_Flag != null && xFlaga.wayf_Flag > 0)
                                                                    {
                                                                        var inputData = new InputChangeFlag
                                                                        {
                                                                            UrlAPI = UrlAPI,
                                                                            OnlyOneConnection = OnlyOneConnection,
                                                                            OrderId = xWaybill.DocumentId ?? 0,
                                                                            FlagId = (int)xFlaga.wayf_Flag,
                                                                            AppConfig = AppConfig,
                                                                            IdUstawienia = IdUstawienia,
                                                                            evLog = evLog,
                                                                            IdProgramu = IdProgramu,
                                                                            UserID = UserID
                                                                        };
                                                                        var xResult = ChangeFlag(inputData);

                                                                        if (!xResult.Result)
                                                                        {
                                                                            evLog.WriteEntry($"Błąd podczas dodawania flagi do zamówienia:{xWaybill.DocumentId ?? 0}. Opis: {xResult.Message} ", EventType.Warning);
                                                                        }
                                                                        else
                                                                        {
                                                                            var log = new model.wyslane
                                                                            {
                                                                                log_Data = DateTime.Now,
                                                                                log_Dokument = xWaybill.DocumentId.Value,
                                                                                log_Sklep = IdUstawienia,
                                                                                log_Typ = 20,
                                                                                log_ShopStatus = null,
                                                                                log_Status = xEvent.Code
                                                                            };
                                                                            ctx.SingleInsert(log);
                                                                        }
                                                                    }
                                                                }

                                                                var xInsert = new waybill_state
                                                                {
                                                                    way_state_Date = xEvent.Date,
                                                                    way_state_Code = xEvent.Code,
                                                                    way_state_Desc = xEvent.Description,
                                                                    way_state_Waybill = xWaybill.Id,
                                                                    way_state_Depot = xEvent.Depot

                                                                };

                                                                ctx.SingleInsert(xInsert);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (ctx.Waybill_states.Where(a => a.way_state_Waybill == xWaybill.Id && a.way_state_Code.Trim().ToLower() == xResultCheck.Status.Trim().ToLower()).FirstOrDefault() == null)
                                                        {
                                                            var xFlaga = ctx.Waybill_flags.Where(a => a.wayf_Setting == IdUstawienia && a.wayf_Code.Trim().ToLower() == xResultCheck.Status.Trim().ToLower()).FirstOrDefault();

                                                            if (xWaybill.DocumentId != null && xFlaga != null)
                                                            {
                                                                if (xFlaga.wayf_Flag != null && xFlaga.wayf_Flag > 0)
                                                                {
                                                                    var inputData = new InputChangeFlag
                                                                    {
                                                                        UrlAPI = UrlAPI,
                                                                        OnlyOneConnection = OnlyOneConnection,
                                                                        OrderId = xWaybill.DocumentId ?? 0,
                                                                        FlagId = (int)xFlaga.wayf_Flag,
                                                                        AppConfig = AppConfig,
                                                                        IdUstawienia = IdUstawienia,
                                                                        evLog = evLog,
                                                                        IdProgramu = IdProgramu,
                                                                        UserID = UserID
                                                                    };
                                                                    var xResult = ChangeFlag(inputData);

                                                                    if (!xResult.Result)
                                                                    {
                                                                        evLog.WriteEntry($"Błąd podczas dodawania flagi do zamówienia:{xWaybill.DocumentId ?? 0}. Opis: {xResult.Message} ", EventType.Warning);
                                                                    }
                                                                    else
                                                                    {
                                                                        var log = new model.wyslane
                                                                        {
                                                                            log_Data = DateTime.Now,
                                                                            log_Dokument = xWaybill.DocumentId.Value,
                                                                            log_Sklep = IdUstawienia,
                                                                            log_Typ = 20,
                                                                            log_ShopStatus = null,
                                                                            log_Status = xResultCheck.Status
                                                                        };
                                                                        ctx.SingleInsert(log);
                                                                    }
                                                                }
                                                            }

                                                            var xInsert = new waybill_state
                                                            {
                                                                way_state_Date = xResultCheck.Created,
                                                                way_state_Code = xResultCheck.Status,
                                                                way_state_Desc = xResultCheck.Message,
                                                                way_state_Waybill = xWaybill.Id

                                                            };

                                                            ctx.SingleInsert(xInsert);
                                                        }
                                                    }
                                                }
                                                else
                                                {

                                                    error = true;
                                                    errMsg = "Błąd podczas sprawdzania. Opis: Zwrócono pusty status";
                                                }
                                            }
                                            else
                                            {
                                                error = true;
                                                errMsg = $"Błąd podczas sprawdzania. Opis: {xResultCheck.Message}";
                                            }
                                        }
                                        break;

                                    }
                                // Asks the carrier to delete the shipment. Only when the carrier
                                // confirms is the local row deleted. The page reload after Cancel
                                // then drops it from the grid.
                                case Action.Cancel:
                                    // Wysyłam żądanie usunięcia przesyłki
                                    var xResult1 = parcel.DeletePackage(new InputLabel
                                    {
                                        Authorization = authorization,
                                        OrderId = !string.IsNullOrEmpty(xWaybill.CurrierOrder) ? xWaybill.CurrierOrder : string.Empty,
                                        ShipmentId = !string.IsNullOrEmpty(xWaybill.Number) ? xWaybill.Number : string.Empty,
                                        TrackingNumber = !string.IsNullOrEmpty(xWaybill.TrackingNumber) ? xWaybill.TrackingNumber : string.Empty,
                                        LabelType = (int)typeLabel
                                    },
                                    new ConfigParcel
                                    {
                                        ConnStrEmo = ConnStrEmo,
                                        IsDebug = uDeliveryMain.EnableDebug
                                    });

                                    if (xResult1 != null)
                                    {
                                        if (xResult1.Result)
                                        {
                                            error = false;
                                            errMsg = $"Etykieta {xWaybill.Number} została usunięta z systemu Spedytora.";
                                            ctx.SingleDelete(xWaybill);

                                            var waybill = lWaybills.Where(a => a.Id == xWaybill.Id).FirstOrDefault();
                                            lWaybills.Remove(waybill);
                                        }
                                        else
                                        {
                                            error = true;
                                            errMsg = $"Błąd podczas usuwanie. Opis: {xResult1.Message}";
                                        }
                                    }
                                    break;
                                // Prints with the printer whose PrintId is PrintName in this
                                // setting, using the stored label file when there is one and
                                // otherwise fetching it from the carrier.
                                case Action.Print:
                                    {
                                        // Pobranie drukarki
                                        var machine = ctx.Printers.Where(a => a.Setting == IdUstawienia && a.PrintId == PrintName).FirstOrDefault();

                                        // The requested kind can be adjusted for the printer. Kind
                                        // 0 on a printer of type 2 becomes 1. Kind 2 on a printer
                                        // of type 0 is refused with a message saying the printer
                                        // does not support ZPL. Printers with no row here keep the
                                        // requested kind.
                                        int numer = typePrint;
                                        if (machine != null)
                                        {
                                            if (numer == 0 && machine.TypePrint == 2)
                                            {
                                                numer = 1;
                                            }
                                            else if (numer == 2 && machine.TypePrint == 0)
                                            {
                                                errMsg = $"Drukarka {PrintName} nie obsługuje formatu ZPL.";
                                                evLog.WriteEntry(errMsg, EventType.Warning);
                                                error = true;
                                                // Leaves DoWork at once, and error and errMsg
                                                // already describe the refusal.
                                                return;
                                            }
                                        }
                                        // With no printer chosen nothing is fetched or printed.
                                        if (string.IsNullOrEmpty(PrintName))
                                        {
                                            errMsg = "Proszę wybrać drukarkę.";
                                            error = true;
                                            break;
                                        }
                                        // A label saved earlier under PathToLabels for this
                                        // waybill id is printed without contacting the carrier.
                                        // The txt extension is used for kind 2 and pdf otherwise.
                                        var fileContent = UniversalControl.PrintFile(uDeliveryMain.PathToLabels, xWaybill.Id, numer == 2 ? "txt": "pdf");
                                        if (fileContent != null)
                                        {
                                            PrintPDF.PrintFile(fileContent, PrintName,evLog, numer);
                                            break;
                                        }

                                        // Wysyłam żądanie wydruku etykiety przesyłki
                                        var xResult2 = parcel.PrintLabel(new InputLabel
                                        {
                                            Authorization = authorization,
                                            OrderId = !string.IsNullOrEmpty(xWaybill.CurrierOrder) ? xWaybill.CurrierOrder : string.Empty,
                                            ShipmentId = !string.IsNullOrEmpty(xWaybill.Number) ? xWaybill.Number : string.Empty,
                                            TrackingNumber = !string.IsNullOrEmpty(xWaybill.TrackingNumber) ? xWaybill.TrackingNumber : string.Empty,
                                            LabelType = typeLabel
                                        }, 
                                        new ConfigParcel
                                        {
                                            ConnStrEmo = ConnStrEmo,
                                            IsDebug = uDeliveryMain.EnableDebug
                                        });
                                       
                                        // A tracking number from the label response fills the
                                        // waybill's number only when it had none. It is saved
                                        // whether or not the label request succeeded.
                                        if (!string.IsNullOrEmpty(xResult2.TrackingNumber) && string.IsNullOrEmpty(xWaybill.TrackingNumber))
                                        {
                                            xWaybill.TrackingNumber = xResult2.TrackingNumber;
                                            ctx.SingleUpdate(xWaybill);
                                        }

                                        // A downloaded label is cached under PathToLabels with the
                                        // carrier's extension, so the next print or save uses the
                                        // file.
                                        if (xResult2.Result)
                                        {
                                            UniversalControl.SaveFile(uDeliveryMain.PathToLabels, xResult2.ContentLabel, xWaybill.Id, xResult2.Extension);
                                            
                                            PrintPDF.PrintFile(xResult2.ContentLabel, PrintName,evLog, numer);
                                          
                                            error = false;
                                            errMsg = $"Etykieta {xWaybill.Number} została wydrukowana na drukarce {PrintName}.";
                                        }
                                        else
                                        {
                                            errMsg = $"Błąd podczas drukowania etykiety. Opis: {xResult2.Message}";
                                            error = true;
                                        }
                                        break;
                                    }
                                // Remove deletes only the local row, with no carrier call, and
                                // records the removal in the wyslane log with the tracking number
                                // as status. A missing DocumentId is logged as 0. No reload
                                // follows, so the row stays in the grid until the next refresh.
                                case Action.Remove:
                                    ctx.SingleDelete(xWaybill);
                                    {
                                        var log = new model.wyslane
                                        {
                                            log_Data = DateTime.Now,
                                            log_Dokument = xWaybill.DocumentId ?? 0,
                                            log_Sklep = IdUstawienia,
                                            log_Typ = 19,
                                            log_ShopStatus = 0,
                                            log_Status = xWaybill.TrackingNumber
                                        };
                                        ctx.SingleInsert(log);
                               }
                                    break;
                                // Save first writes a stored label file for this waybill, chosen
                                // by TypePrint (txt for 2, pdf otherwise). Only when there is none
                                // does it fetch the label from the carrier.
                                case Action.Save:
                                    var fileContent2 = UniversalControl.PrintFile(uDeliveryMain.PathToLabels , xWaybill.Id, TypePrint == 2 ? "txt":"pdf");
                                    if (fileContent2 != null)
                                    {
                                        File.WriteAllBytes(FileName, fileContent2);
                                        error = false;
                                        errMsg = $"Etykieta {xWaybill.Number} została zapisana w pliku: {FileName}.";
                                        break;
                                    }
                                    // Wysyłam żądanie wydruku etykiety przesyłki
                                    var xResult3 = parcel.PrintLabel(new InputLabel
                                    {
                                        Authorization = authorization,
                                        OrderId = !string.IsNullOrEmpty(xWaybill.CurrierOrder) ? xWaybill.CurrierOrder : string.Empty,
                                        ShipmentId = !string.IsNullOrEmpty(xWaybill.Number) ? xWaybill.Number : string.Empty,
                                        TrackingNumber = !string.IsNullOrEmpty(xWaybill.TrackingNumber) ? xWaybill.TrackingNumber : string.Empty,
                                        LabelType = (int)typeLabel
                                    },
                                    new ConfigParcel
                                    {
                                        ConnStrEmo = ConnStrEmo,
                                        IsDebug = uDeliveryMain.EnableDebug
                                    });

                                    // Here the downloaded label is written only to FileName and
                                    // not cached under PathToLabels.
                                    if (xResult3.Result)
                                    {
                                         File.WriteAllBytes(FileName, xResult3.ContentLabel);
                                          error = false;
                                          errMsg = $"Etykieta {xWaybill.Number} została zapisana w pliku: {FileName}.";
                                                           
                                      
                                    }
                                    else
                                    {
                                        errMsg = $"Błąd podczas zapisywania etykiety. Opis: {xResult3.Message}";
                                        error = true;
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception sets error and gives errMsg an action-specific prefix followed by
                // the exception message.
                error = true;
                switch (ActionId)
                {
                    case Action.Check:
                        errMsg = "Błąd przy sprawdzaniu. Opis : " + ex.Message;
                        break;
                    case Action.Cancel:
                    errMsg = "Błąd przy wyfowywaniu. Opis : " + ex.Message;
                        break;
                    case Action.Print:
                    errMsg = "Błąd przy drukowaniu. Opis : " + ex.Message;
                        break;
                    case Action.Save:
                    errMsg = "Błąd przy zapisywaniu do pliku. Opis : " + ex.Message;
                        break;
                    case Action.Remove:
                    errMsg = "Błąd przy usuwaniu do pliku. Opis : " + ex.Message;
                        break;
                    case Action.CheckAll:
                    errMsg = "Błąd przy sprawdzaniu listów. Opis : " + ex.Message;
                        break;
                    case Action.SendToErp:
                    errMsg = "Błąd przy wysyłaniu do ERP. Opis : " + ex.Message;
                        break;
                    case Action.Return:
                    errMsg = "Błąd przy generowaniu etykiety zwrotnej. Opis : " + ex.Message;
                        break;
                    default:
                        break;
                }
                
            }
        }

        /// <summary>
        /// UserState carries the total count from CheckWaybills, and ProgressPercentage carries the
        /// 1-based iterator. For example, 7 of 40 gives 7 / 40 * 100 = 17.50, shown as "17.50%".
        /// Without a total the text is left unchanged.
        /// </summary>
        private void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            decimal percent = 0.00M;

            // UserState is unboxed as int, which matches the int count that CheckWaybills passes.
            int total = e.UserState != null ? (int) e.UserState : 0;

            if(total > 0)
            {
                percent = Math.Round(((decimal)e.ProgressPercentage / (decimal)total) * 100, 2);
                radWaitingBar1.Text = $"{percent}%";
            }
        }

        /// <summary>
        /// Shows errMsg whenever it is not blank, including success texts, with an icon chosen by
        /// error. After CheckAll, Return and Cancel the page is reloaded, and the waiting bar keeps
        /// running until that load finishes.
        /// </summary>
        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(errMsg))
            {
                MessageBox.Show(errMsg, "Komunikat", MessageBoxButtons.OK, error ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            }

            if(ActionId == Action.CheckAll || ActionId == Action.Return || ActionId == Action.Cancel)
            {
                radWaitingBar1.AssociatedControl = panelMain;
                radWaitingBar1.StartWaiting();
                bwLoad.RunWorkerAsync(new LoadArgs { PageIndex = _pageIndex, PageSize = _pageSize, SearchText = _searchText });
                return;
            }

            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// Page request passed to bwLoad. SearchText defaults to empty, which means no filter.
        /// </summary>
        private class LoadArgs
        {
            public int PageIndex { get; set; }
            public int PageSize { get; set; }
            public string SearchText { get; set; } = string.Empty;
        }

        /// <summary>
        /// Page result passed back from bwLoad: the rows of one page and the total across all
        /// pages.
        /// </summary>
        private class LoadResult
        {
            public List<waybill> Waybills { get; set; }
            public int Total { get; set; }
        }
        /// <summary>
        /// Starts a status check of the first selected waybill. The result appears in the message
        /// box, but without a reload the grid shows the new status only after the next refresh.
        /// </summary>
        private void sprawdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            var selected = dGVWaybill.SelectedRows;
            if (dGVWaybill.SelectedRows.Count > 0)
            {
                ActionId = Action.Check;
                ShipmentId = (long)selected.FirstOrDefault().Cells["Id"].Value;
                radWaitingBar1.AssociatedControl = panelMain;
                radWaitingBar1.StartWaiting();
                bwExport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć jeden rekord do wydrukowania listu.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clearing the printer on every menu opening makes Print use a printer picked from the
            // menu that is currently open.
            PrintName = string.Empty;
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            var selected = dGVWaybill.SelectedRows;
            if (dGVWaybill.SelectedRows.Count > 0)
            {
                ActionId = Action.Remove;
                ShipmentId = (long)selected.FirstOrDefault().Cells["Id"].Value;
                // Remove covers only the grid with the waiting bar, while other actions cover
                // panelMain.
                radWaitingBar1.AssociatedControl = dGVWaybill;
                radWaitingBar1.StartWaiting();
                bwExport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć jeden rekord do wydrukowania listu.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pokażLinieZamówieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expands the current row so its order lines from the child template appear, and
            // scrolls it into view.
            var selectedRow = dGVWaybill.CurrentRow;
            if (selectedRow == null) return;
            selectedRow.IsExpanded = true;
            selectedRow.EnsureVisible();
        }

        /// <summary>
        /// Prepares a return label and then starts Action.Return on bwExport. It decrypts the
        /// stored return data, lets the user edit the sender and choose a template, and collects
        /// package sizes in PackageSizes_cs. Every step can end the flow with a message before the
        /// worker starts.
        /// </summary>
        private void wydrukujZwrotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            var selected = dGVWaybill.SelectedRows;
            // Reset first, so no data from a previous return request can reach the worker.
            decryptReturn = null;
            if (dGVWaybill.SelectedRows.Count > 0)
            {
                ActionId = Action.Return;
                ShipmentId = (long)selected.FirstOrDefault().Cells["Id"].Value;
                // Delivery types and active shipping templates feed the sender dialog's choices.
                var lDeliverys = Shipping.DeliveryTypes(ConnStrEmo);

                using var ctx = new ModelPackage(ConnStrEmo);
                {
                    // The waybill must belong to the current setting. Otherwise nothing happens
                    // and no message is shown.
                    var waybill = ctx.Waybills.FirstOrDefault(a => a.Id == ShipmentId && a.Setting == IdUstawienia);

                    if (waybill != null)
                    {
                        var shipping = ctx.Shippings.Where(a => a.Active == true).ToList();

                        // Jeżeli deklarujemy zwrot ...
                        decryptReturn = ParcelEncryptionHelper.DecryptObject<SavePackage>(waybill.ReturnPackage, waybill.TrackingNumber);

                        // The return data is decrypted with the waybill's tracking number. A null
                        // result means it could not be read or none was stored.
                        if (decryptReturn != null)
                        {
                            // A package already marked as a return is refused, so each shipment
                            // gets at most one return label.
                            if (decryptReturn.Package.IsReturn)
                            {
                                MessageBox.Show("Etykieta zwrotna dla tej przesyłki została już wydrukowana i nie może zostać wydrukowana ponownie.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            var carrier = waybill.Carrier ?? 0;
                            var template = waybill.Template ?? 0;
                            // Marked as a return before the dialogs, so the package sent to the
                            // carrier is flagged even if the user changes other details.
                            decryptReturn.Package.IsReturn = true;
                            using var formName = new ShipperNameEditForm(decryptReturn.Package.Shipper, shipping, lDeliverys, carrier, template,decryptReturn.Id);

                            if (formName.ShowDialog() == DialogResult.OK)
                            {
                                try
                                {

                                    // The sender edited in the dialog replaces the stored sender.
                                    decryptReturn.Package.Shipper = formName.Result;

                                    // Positive ids chosen in the dialog replace decryptReturn.Id
                                    // and Template as assigned here. A null or 0 keeps the stored
                                    // value.
                                    if (formName.SelectedTemplateId.HasValue)
                                    {
                                        if (formName.SelectedTemplateId.Value > 0)
                                        {
                                            decryptReturn.Id = formName.SelectedTemplateId.Value;
                                        }
                                    }

                                    if (formName.SelectedShippingId.HasValue)
                                    {
                                        if (formName.SelectedShippingId.Value > 0)
                                        {
                                            decryptReturn.Template = formName.SelectedShippingId.Value;
                                        }
                                    }


                                    // Delivery settings are looked up by template. If none exists,
                                    // del is null and the DeliveryID assignment below throws,
                                    // which the catch logs.
                                    var del = ctx.Deliveries.FirstOrDefault(a => a.delivery_Template == decryptReturn.Id);

                                    // Pobranie typów paczek z bazy danych.
                                    var packageTypes = GetPackageTypes(ConnStrEmo);
                                    // The flow goes on only when the delivery type has a package
                                    // type whose SKU is "manual", compared without regard to case.
                                    var manual = packageTypes.Where(x => x.DeliveryTypeID == decryptReturn.Id && x.SKU.ToLower() == "manual").FirstOrDefault();

                                    if (manual != null)
                                    {
                                        var packSizes = new PackageSizes_cs(EmoProgramName, ConnStrEmo, IdUstawienia, evLog);
                                        packSizes.IsReturn = true;
                                        packSizes.DeliveryPoint = decryptReturn.Package.DeliveryPoint;
                                        packSizes.CustomerName = decryptReturn.Package.Shipper.name;
                                        packSizes.ErpNumber = waybill.DocumentNumber;
                                        packSizes.Phone = decryptReturn.Package.Shipper.contactPhone;
                                        packSizes.uDeliveryMain = uDeliveryMain;
                                        packSizes.WindowState = FormWindowState.Maximized;
                                        packSizes.DeliveryID = del.delivery_Id;

                                        // Only lines loaded for the current page are passed. A
                                        // waybill whose document has no lines in lItems gets an
                                        // empty list.
                                        packSizes.lItems = this.lItems.Where(x => x.OrderID == waybill.DocumentId).ToList();

                                        // The package types offered are those of the "manual"
                                        // entry's delivery type.
                                        packSizes.lPackages = Shipping.GetPackageTypesID(manual.DeliveryTypeID, ConnStrEmo);

                                        packSizes.IsCOD = decryptReturn.Package.COD;
                                        packSizes.Label = decryptReturn.Package.LabelType;
                                        packSizes.IsInsurance = decryptReturn.Package.Insurance;
                                        packSizes.Amount = decryptReturn.Package.Amount;
                                        packSizes.Description = string.Empty;
                                        packSizes.DescriptionDocument = string.Empty;
                                        packSizes.FlagID = 0;
                                        packSizes.PrinterID = "0";
                                        packSizes.Flags = lFlags;

                                        packSizes.ShowDialog();

                                        if (packSizes.IsOK)
                                        {
                                            List<PackagePack> items = packSizes.GetManyPackages();
                                            int idPackage = 0;

                                            // The size list is replaced, so sizes from the
                                            // original shipment are not sent again.
                                            decryptReturn.Package.PackSizes = new List<Sizes>();
                                            if (items.Count > 0)
                                            {
                                                foreach (var xPack in items)
                                                {

                                                    xPack.OrderID = waybill.DocumentId ?? 0;

                                                    // Only packages without a predefined type (IdPackage
                                                    // 0 or below) become explicit sizes, with width as
                                                    // X, height as Y and length as Z.
                                                    if (xPack.IdPackage <= 0)
                                                    {
                                                        decryptReturn.Package.PackSizes.Add(new Sizes
                                                        {
                                                            SizeX = xPack.Width,
                                                            SizeY = xPack.Height,
                                                            SizeZ = xPack.Length,
                                                            Weight = xPack.Weight
                                                        });
                                                    }
                                                }
                                            }

                                            decryptReturn.Package.COD = packSizes.IsCOD;
                                            decryptReturn.Package.Insurance = packSizes.IsInsurance;
                                            // Przypisuję kuriera, który obsługuje paczkę
                                            decryptReturn.Id = packSizes.Delivery.delivery_Template ?? 0;
                                            // The carrier chosen in the size dialog overrides the
                                            // one stored with the return data.
                                            decryptReturn.Carrier = packSizes.CurrierID;

                                                // With idPackage at 0, this condition reduces to
                                                // items.Count > 0, so at least one package must come
                                                // back from the size dialog.
                                                if (idPackage > 0 || (idPackage < 1 && items.Count > 0))
                                                {
                                                // A package type with Id 0 would name the service
                                                // size. Otherwise it falls back to "manual".
                                                var namePackage = packageTypes.Where(x => x.Id == idPackage).FirstOrDefault();

                                                    if (namePackage != null)
                                                    {
                                                        decryptReturn.Package.ServiceSizeType = namePackage.Name;
                                                    }
                                                    else
                                                    {
                                                        decryptReturn.Package.ServiceSizeType = "manual";
                                                    }

                                                    radWaitingBar1.AssociatedControl = dGVWaybill;
                                                    radWaitingBar1.StartWaiting();
                                                    // The worker sends decryptReturn. After Return the
                                                    // completion handler reloads the page, so the new
                                                    // return rows appear.
                                                    bwExport.RunWorkerAsync();
                                                }
                                                else
                                                {
                                                     MessageBox.Show("Zrezygnowano z wydrukowania etykiety powrotnej.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Brak .", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Errors while choosing sizes are only logged, and no return
                                    // label is requested.
                                    evLog.WriteEntry($"Błąd przy wyborze gabarytu. Opis: {ex.Message}", EventType.Exception);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Zrezygnowano z wydrukowania etykiety powrotnej.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Brak danych wymaganych do wydruku etykiety zwrotnej.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć jeden rekord dla etykiety powrotnej.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases the designer components. The shared StaticConn is not touched here.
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
        /// Designer layout: a three-column table with the search row at the top, the grid spanning
        /// all columns in the middle, and the pager buttons at the bottom. Grid columns bind to
        /// waybill properties by FieldName, and the combo columns get their sources on the first
        /// load. saveTSMI gets no Click handler here, because its drop-down items created in
        /// dGVWaybill_SelectionChanged call saveTSMI_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn2 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn3 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn4 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn5 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn6 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WayBill_cs));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.dGVWaybill = new Telerik.WinControls.UI.RadGridView();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.drukujTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.wydrukujZwrotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pokażLinieZamówieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sprawdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendToERP = new System.Windows.Forms.ToolStripMenuItem();
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.bwExport = new System.ComponentModel.BackgroundWorker();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panelMain = new Telerik.WinControls.UI.RadPanel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.butSearch = new Telerik.WinControls.UI.RadButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnNext = new Telerik.WinControls.UI.RadButton();
            this.btnPrev = new Telerik.WinControls.UI.RadButton();
            this.lbSeaarch = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dGVWaybill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVWaybill.MasterTemplate)).BeginInit();
            this.cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSeaarch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVWaybill
            // 
            this.dGVWaybill.AutoScroll = true;
            this.tlpMain.SetColumnSpan(this.dGVWaybill, 3);
            this.dGVWaybill.ContextMenuStrip = this.cmsMain;
            this.dGVWaybill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVWaybill.Location = new System.Drawing.Point(4, 39);
            this.dGVWaybill.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVWaybill.MasterTemplate.AllowAddNewRow = false;
            this.dGVWaybill.MasterTemplate.AllowCellContextMenu = false;
            this.dGVWaybill.MasterTemplate.AllowColumnReorder = false;
            this.dGVWaybill.MasterTemplate.AllowDeleteRow = false;
            this.dGVWaybill.MasterTemplate.AllowDragToGroup = false;
            this.dGVWaybill.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dGVWaybill.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 83;
            gridViewTextBoxColumn2.FieldName = "Customer";
            gridViewTextBoxColumn2.HeaderText = "Klient";
            gridViewTextBoxColumn2.Name = "Customer";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 83;
            gridViewTextBoxColumn3.FieldName = "Number";
            gridViewTextBoxColumn3.HeaderText = "Numer";
            gridViewTextBoxColumn3.Name = "Number";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 83;
            gridViewTextBoxColumn4.FieldName = "TrackingNumber";
            gridViewTextBoxColumn4.HeaderText = "Numer listu";
            gridViewTextBoxColumn4.Name = "TrackingNumber";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 83;
            gridViewDateTimeColumn1.FieldName = "Date";
            gridViewDateTimeColumn1.HeaderText = "Data wysyłki";
            gridViewDateTimeColumn1.Name = "Date";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 98;
            gridViewTextBoxColumn5.FieldName = "State";
            gridViewTextBoxColumn5.HeaderText = "Status";
            gridViewTextBoxColumn5.Name = "State";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 98;
            gridViewComboBoxColumn1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn1.FieldName = "Carrier";
            gridViewComboBoxColumn1.HeaderText = "Spedytor";
            gridViewComboBoxColumn1.Name = "Carrier";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 94;
            gridViewComboBoxColumn2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn2.FieldName = "Shipment";
            gridViewComboBoxColumn2.HeaderText = "Typ wysyłki";
            gridViewComboBoxColumn2.Name = "Shipment";
            gridViewComboBoxColumn2.ReadOnly = true;
            gridViewComboBoxColumn2.Width = 94;
            gridViewComboBoxColumn3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn3.FieldName = "Template";
            gridViewComboBoxColumn3.HeaderText = "Szablon";
            gridViewComboBoxColumn3.Name = "Template";
            gridViewComboBoxColumn3.ReadOnly = true;
            gridViewComboBoxColumn3.Width = 94;
            gridViewTextBoxColumn6.FieldName = "DocumentId";
            gridViewTextBoxColumn6.HeaderText = "Dokument";
            gridViewTextBoxColumn6.Name = "DocumentId";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 83;
            gridViewTextBoxColumn7.FieldName = "DocumentNumber";
            gridViewTextBoxColumn7.HeaderText = "Numer dokumentu";
            gridViewTextBoxColumn7.Name = "DocumentNumber";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 83;
            gridViewDateTimeColumn2.FieldName = "UpdateDate";
            gridViewDateTimeColumn2.HeaderText = "Data aktualizacji";
            gridViewDateTimeColumn2.Name = "UpdateDate";
            gridViewDateTimeColumn2.Width = 83;
            gridViewComboBoxColumn4.FieldName = "TypePrinter";
            gridViewComboBoxColumn4.HeaderText = "Wydruk";
            gridViewComboBoxColumn4.Name = "TypePrinter";
            gridViewComboBoxColumn4.ReadOnly = true;
            gridViewComboBoxColumn4.Width = 83;
            gridViewCheckBoxColumn1.FieldName = "LaterAddToERP";
            gridViewCheckBoxColumn1.HeaderText = "W kolejce do ERP";
            gridViewCheckBoxColumn1.Name = "LaterAddToERP";
            gridViewCheckBoxColumn1.Width = 95;
            gridViewComboBoxColumn5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn5.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn5.FieldName = "FlagId";
            gridViewComboBoxColumn5.HeaderText = "Zmiana flagi";
            gridViewComboBoxColumn5.Name = "FlagId";
            gridViewComboBoxColumn5.Width = 94;
            gridViewTextBoxColumn8.FieldName = "AppVersion";
            gridViewTextBoxColumn8.HeaderText = "Wersja";
            gridViewTextBoxColumn8.Name = "AppVersion";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 94;
            gridViewTextBoxColumn9.FieldName = "HostName";
            gridViewTextBoxColumn9.HeaderText = "Host";
            gridViewTextBoxColumn9.Name = "HostName";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 75;
            gridViewComboBoxColumn6.FieldName = "AppUserId";
            gridViewComboBoxColumn6.HeaderText = "Użytkownik";
            gridViewComboBoxColumn6.Name = "AppUserId";
            gridViewComboBoxColumn6.ReadOnly = true;
            gridViewComboBoxColumn6.Width = 51;
            this.dGVWaybill.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn5,
            gridViewComboBoxColumn1,
            gridViewComboBoxColumn2,
            gridViewComboBoxColumn3,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewDateTimeColumn2,
            gridViewComboBoxColumn4,
            gridViewCheckBoxColumn1,
            gridViewComboBoxColumn5,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewComboBoxColumn6});
            this.dGVWaybill.MasterTemplate.EnableFiltering = true;
            this.dGVWaybill.MasterTemplate.EnableGrouping = false;
            this.dGVWaybill.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVWaybill.Name = "dGVWaybill";
            this.dGVWaybill.ShowGroupPanel = false;
            this.dGVWaybill.Size = new System.Drawing.Size(1555, 371);
            this.dGVWaybill.TabIndex = 4;
            this.dGVWaybill.ThemeName = "Windows8";
            this.dGVWaybill.SelectionChanged += new System.EventHandler(this.dGVWaybill_SelectionChanged);
            this.dGVWaybill.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVWaybill_Copying);
            this.dGVWaybill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGVWaybill_KeyDown);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drukujTSMI,
            this.wydrukujZwrotToolStripMenuItem,
            this.pokażLinieZamówieniaToolStripMenuItem,
            this.sprawdToolStripMenuItem,
            this.tsmiCheckAll,
            this.cancelTSMI,
            this.removeToolStripMenuItem,
            this.saveTSMI,
            this.tsmiSendToERP});
            this.cmsMain.Name = "contextMenuStrip1";
            this.cmsMain.Size = new System.Drawing.Size(197, 202);
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // drukujTSMI
            // 
            this.drukujTSMI.Image = ((System.Drawing.Image)(resources.GetObject("drukujTSMI.Image")));
            this.drukujTSMI.Name = "drukujTSMI";
            this.drukujTSMI.Size = new System.Drawing.Size(196, 22);
            this.drukujTSMI.Text = "Drukuj";
            this.drukujTSMI.Click += new System.EventHandler(this.drukujTSMI_Click);
            // 
            // wydrukujZwrotToolStripMenuItem
            // 
            this.wydrukujZwrotToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("wydrukujZwrotToolStripMenuItem.Image")));
            this.wydrukujZwrotToolStripMenuItem.Name = "wydrukujZwrotToolStripMenuItem";
            this.wydrukujZwrotToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.wydrukujZwrotToolStripMenuItem.Text = "Etykieta powrotna";
            this.wydrukujZwrotToolStripMenuItem.Click += new System.EventHandler(this.wydrukujZwrotToolStripMenuItem_Click);
            // 
            // pokażLinieZamówieniaToolStripMenuItem
            // 
            this.pokażLinieZamówieniaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pokażLinieZamówieniaToolStripMenuItem.Image")));
            this.pokażLinieZamówieniaToolStripMenuItem.Name = "pokażLinieZamówieniaToolStripMenuItem";
            this.pokażLinieZamówieniaToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.pokażLinieZamówieniaToolStripMenuItem.Text = "Pokaż linie zamówienia";
            this.pokażLinieZamówieniaToolStripMenuItem.Click += new System.EventHandler(this.pokażLinieZamówieniaToolStripMenuItem_Click);
            // 
            // sprawdToolStripMenuItem
            // 
            this.sprawdToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sprawdToolStripMenuItem.Image")));
            this.sprawdToolStripMenuItem.Name = "sprawdToolStripMenuItem";
            this.sprawdToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.sprawdToolStripMenuItem.Text = "Sprawdź";
            this.sprawdToolStripMenuItem.Click += new System.EventHandler(this.sprawdToolStripMenuItem_Click);
            // 
            // tsmiCheckAll
            // 
            this.tsmiCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCheckAll.Image")));
            this.tsmiCheckAll.Name = "tsmiCheckAll";
            this.tsmiCheckAll.Size = new System.Drawing.Size(196, 22);
            this.tsmiCheckAll.Text = "Sprawdź wszystkie listy";
            this.tsmiCheckAll.Click += new System.EventHandler(this.tsmiCheckAll_Click);
            // 
            // cancelTSMI
            // 
            this.cancelTSMI.Image = ((System.Drawing.Image)(resources.GetObject("cancelTSMI.Image")));
            this.cancelTSMI.Name = "cancelTSMI";
            this.cancelTSMI.Size = new System.Drawing.Size(196, 22);
            this.cancelTSMI.Text = "Wycofaj";
            this.cancelTSMI.Click += new System.EventHandler(this.cancelTSMI_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeToolStripMenuItem.Image")));
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.removeToolStripMenuItem.Text = "Usuń";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // saveTSMI
            // 
            this.saveTSMI.Image = ((System.Drawing.Image)(resources.GetObject("saveTSMI.Image")));
            this.saveTSMI.Name = "saveTSMI";
            this.saveTSMI.Size = new System.Drawing.Size(196, 22);
            this.saveTSMI.Text = "Zapisz na dysku";
            // 
            // tsmiSendToERP
            // 
            this.tsmiSendToERP.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSendToERP.Image")));
            this.tsmiSendToERP.Name = "tsmiSendToERP";
            this.tsmiSendToERP.Size = new System.Drawing.Size(196, 22);
            this.tsmiSendToERP.Text = "Wyślij do ERP";
            this.tsmiSendToERP.Click += new System.EventHandler(this.tsmiSendToERP_Click);
            // 
            // bwLoad
            // 
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(316, 172);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(301, 94);
            this.radWaitingBar1.TabIndex = 6;
            this.radWaitingBar1.ThemeName = "Windows8";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingIndicatorSize = new System.Drawing.Size(150, 100);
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
            // bwExport
            // 
            this.bwExport.WorkerReportsProgress = true;
            this.bwExport.WorkerSupportsCancellation = true;
            this.bwExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwExport_DoWork);
            this.bwExport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwExport_ProgressChanged);
            this.bwExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwExport_RunWorkerCompleted);
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.AutoSize = true;
            this.panelMain.Controls.Add(this.tlpMain);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1563, 464);
            this.panelMain.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoScroll = true;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpMain.Controls.Add(this.butSearch, 2, 0);
            this.tlpMain.Controls.Add(this.txtSearch, 1, 0);
            this.tlpMain.Controls.Add(this.btnNext, 2, 2);
            this.tlpMain.Controls.Add(this.dGVWaybill, 0, 1);
            this.tlpMain.Controls.Add(this.btnPrev, 0, 2);
            this.tlpMain.Controls.Add(this.lbSeaarch, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.Size = new System.Drawing.Size(1563, 464);
            this.tlpMain.TabIndex = 5;
            // 
            // butSearch
            // 
            this.butSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butSearch.Location = new System.Drawing.Point(1044, 3);
            this.butSearch.Name = "butSearch";
            this.butSearch.Size = new System.Drawing.Size(516, 29);
            this.butSearch.TabIndex = 133;
            this.butSearch.Text = "Szukaj";
            this.butSearch.ThemeName = "Windows8";
            this.butSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSearch.Location = new System.Drawing.Point(524, 7);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(366, 20);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Location = new System.Drawing.Point(1044, 417);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(516, 44);
            this.btnNext.TabIndex = 132;
            this.btnNext.Text = "Następna >";
            this.btnNext.ThemeName = "Windows8";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrev.Location = new System.Drawing.Point(3, 417);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(514, 44);
            this.btnPrev.TabIndex = 132;
            this.btnPrev.Text = "< Poprzednia";
            this.btnPrev.ThemeName = "Windows8";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lbSeaarch
            // 
            this.lbSeaarch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbSeaarch.Location = new System.Drawing.Point(477, 8);
            this.lbSeaarch.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbSeaarch.Name = "lbSeaarch";
            this.lbSeaarch.Size = new System.Drawing.Size(38, 18);
            this.lbSeaarch.TabIndex = 2;
            this.lbSeaarch.Text = "Szukaj";
            // 
            // WayBill_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1563, 464);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.radWaitingBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WayBill_cs";
            this.Text = "Listy przewozowe";
            this.ThemeName = "Windows8";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WayBill_cs_FormClosed);
            this.Load += new System.EventHandler(this.WayBill_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WayBill_cs_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dGVWaybill.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVWaybill)).EndInit();
            this.cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSeaarch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    

        /// <summary>
        /// The waybills of the shop settings idUstawienia kept for a later ERP update
        /// (LaterAddToERP), each as the order AddToERP writes: its document, number, tracking
        /// number, flag and carrier.
        /// </summary>
        public static List<UniversalControl.Order> OrdersKeptForERP(string connStrEmo, int idUstawienia)
        {
            // Each queued waybill becomes one order. A missing DocumentId, FlagId or ShippingERP
            // becomes 0, and every order is marked IsSent.
            var lOrders = new List<UniversalControl.Order>();
            using var ctx = new ModelPackage(connStrEmo);
            {
                // Includes return waybills created by Action.Return, because they are stored with
                // LaterAddToERP set.
                var waybills = ctx.Waybills.Where(a => a.Setting == idUstawienia && a.LaterAddToERP == true ).ToList();

                foreach (var item in waybills)
                {
                    lOrders.Add(new UniversalControl.Order
                    {
                        Id = item.DocumentId ?? 0,
                        Number = item.DocumentNumber,
                        TrackingNumber = item.TrackingNumber,
                        ChangeFlag = item.FlagId ?? 0,
                        ChangeShippingERP = item.ShippingERP ?? 0,
                        IsSent = true

                    });
                }
            }
            return lOrders;
        }
    }
}
