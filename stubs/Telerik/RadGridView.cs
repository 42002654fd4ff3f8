// Stand-in for Telerik UI for WinForms, the RadGridView control (Telerik.WinControls.UI): a control that
// shows its master template's rows in a System.Windows.Forms DataGridView, with a filter row, sorting by
// header clicks, editing, a new row, deleting, copying and a cell context menu, and raises the grid's
// events (formatting, clicks, value changes, row changes, selection) with its own rows and columns.
// Written from the program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Shows the master template's child rows through an inner DataGridView. Any model change marks
    /// the view as pending, and FlushView runs later through BeginInvoke once the control has a
    /// handle. FlushView reapplies the settings, rebuilds the columns if they changed, and then
    /// rebuilds every row, tagging each DataGridView column and row with its model column and row.
    /// Events from the DataGridView are turned back into the grid's own events and into model
    /// changes. The syncing flag is set while one side writes to the other, so the echoed event is
    /// ignored. Selection is held on the model rows and copied to the view, and a new row the user
    /// types into waits in a pending row until the user leaves it.
    /// </summary>
    public class GridViewSelectedRowsCollection : IReadOnlyList<GridViewRowInfo>
    {
        readonly List<GridViewRowInfo> rows;
        internal GridViewSelectedRowsCollection(IEnumerable<GridViewRowInfo> rows) { this.rows = rows.ToList(); }
        public int Count => rows.Count;
        public GridViewRowInfo this[int index] => rows[index];
        public bool Contains(GridViewRowInfo row) => rows.Contains(row);
        public IEnumerator<GridViewRowInfo> GetEnumerator() => rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => rows.GetEnumerator();
    }

    public class GridTableElement : LightVisualElement
    {
        public int RowHeight { get; set; } = 24;
    }

    public class RadGridViewElement : LightVisualElement
    {
        public GridTableElement TableElement { get; } = new GridTableElement();
    }

    public class RadGridView : Control, ISupportInitialize
    {
        readonly GridDataGridView view;
        readonly Panel filterBar = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
        readonly Dictionary<GridViewDataColumn, TextBox> filterBoxes = new Dictionary<GridViewDataColumn, TextBox>();
        readonly RadGridViewElement gridElement = new RadGridViewElement();
        GridViewRowInfo currentRow;
        GridViewColumn currentColumn;
        bool syncing, viewPending, columnsDirty = true, initializing;
        bool readOnly;

        public RadGridView()
        {
            view = new GridDataGridView(this) { Dock = DockStyle.Fill };
            MasterTemplate = new MasterGridViewTemplate { owner = this };
            Controls.Add(view);
            Controls.Add(filterBar);
            Size = new Size(240, 150);
            view.CellFormatting += View_CellFormatting;
            view.RowPrePaint += (s, e) => rowFormats.Remove(e.RowIndex);
            view.CellValueChanged += View_CellValueChanged;
            view.CurrentCellDirtyStateChanged += (s, e) => { if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell) view.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            view.SelectionChanged += View_SelectionChanged;
            view.CurrentCellChanged += View_CurrentCellChanged;
            view.CellClick += (s, e) => { var a = Args(e.RowIndex, e.ColumnIndex); if (a != null) CellClick?.Invoke(this, a); };
            view.CellDoubleClick += (s, e) => { var a = Args(e.RowIndex, e.ColumnIndex); if (a != null) CellDoubleClick?.Invoke(this, a); };
            view.EditingControlShowing += (s, e) =>
            {
                var c = view.CurrentCell;
                if (c == null) return;
                var a = new GridViewCellEventArgs(RowAt(c.RowIndex), ColumnAt(c.ColumnIndex), e.Control);
                CellEditorInitialized?.Invoke(this, a);
            };
            view.CellValidating += View_CellValidating;
            view.RowValidating += View_RowValidating;
            view.DefaultValuesNeeded += View_DefaultValuesNeeded;
            view.RowValidated += View_RowValidated;
            view.UserDeletingRow += View_UserDeletingRow;
            view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            view.CellMouseClick += View_CellMouseClick;
            view.CellMouseEnter += View_CellMouseEnter;
            view.ColumnWidthChanged += (s, e) => { if (!syncing && e.Column.Tag is GridViewColumn c) { syncing = true; try { c.Width = e.Column.Width; } finally { syncing = false; } } PlaceFilterBoxes(); };
            view.ColumnDisplayIndexChanged += (s, e) => PlaceFilterBoxes();
            view.Scroll += (s, e) => PlaceFilterBoxes();
            view.Leave += (s, e) => { if (view.CurrentCell != null) LeaveRow(view.CurrentCell.RowIndex); };
            // Conversion and parse errors from the DataGridView are dropped silently in this stub,
            // and no DataError event is raised, unlike Telerik's RadGridView, which reports them
            // through its DataError event.
            view.DataError += (s, e) => e.ThrowException = false;
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            view.MouseDown += (s, e) => OnMouseDown(Translate(e));
            view.MouseUp += (s, e) => OnMouseUp(Translate(e));
            view.MouseClick += (s, e) => OnMouseClick(Translate(e));
            view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            filterBar.Resize += (s, e) => PlaceFilterBoxes();
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProviderChanged += OnLocalizationChanged;
        }

        MouseEventArgs Translate(MouseEventArgs e)
        {
            var p = PointToClient(view.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        // ---------------- public surface ----------------

        public MasterGridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows => MasterTemplate.Rows;
        public IList<GridViewRowInfo> ChildRows => MasterTemplate.ChildRows;
        public FilterDescriptorCollection FilterDescriptors => MasterTemplate.FilterDescriptors;
        public SortDescriptorCollection SortDescriptors => MasterTemplate.SortDescriptors;
        public GroupDescriptorCollection GroupDescriptors => MasterTemplate.GroupDescriptors;
        /// <summary>
        /// Only ChildRowsOf reads these relations in this stub, and no child rows are ever drawn
        /// under a parent row, whereas Telerik shows related templates as an expandable hierarchy.
        /// </summary>
        public GridViewRelationCollection Relations { get; } = new GridViewRelationCollection();
        public GridTableElement TableElement => gridElement.TableElement;
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// This stub returns the control itself, while Telerik's ElementTree returns the control's
        /// element tree object, not the control.
        /// </summary>
        public RadGridView ElementTree => this;
        /// <summary>
        /// The theme name is only stored in this stub, and nothing draws with it, whereas Telerik
        /// applies the named theme to the control.
        /// </summary>
        public string ThemeName { get; set; } = ThemeResolutionService.ApplicationThemeName;

        public object DataSource { get => MasterTemplate.DataSource; set => MasterTemplate.DataSource = value; }
        public string DataMember { get => MasterTemplate.DataMember; set => MasterTemplate.DataMember = value; }
        public bool AutoGenerateColumns { get => MasterTemplate.AutoGenerateColumns; set => MasterTemplate.AutoGenerateColumns = value; }
        public bool AllowAddNewRow { get => MasterTemplate.AllowAddNewRow; set { MasterTemplate.AllowAddNewRow = value; ApplySettings(); } }
        public bool AllowDeleteRow { get => MasterTemplate.AllowDeleteRow; set { MasterTemplate.AllowDeleteRow = value; ApplySettings(); } }
        public bool AllowEditRow { get => MasterTemplate.AllowEditRow; set { MasterTemplate.AllowEditRow = value; OnColumnsChanged(MasterTemplate); } }
        public bool AllowColumnReorder { get => MasterTemplate.AllowColumnReorder; set { MasterTemplate.AllowColumnReorder = value; ApplySettings(); } }
        public bool AllowColumnResize { get => MasterTemplate.AllowColumnResize; set { MasterTemplate.AllowColumnResize = value; ApplySettings(); } }
        public bool AllowRowResize { get => MasterTemplate.AllowRowResize; set { MasterTemplate.AllowRowResize = value; ApplySettings(); } }
        public bool EnableFiltering { get => MasterTemplate.EnableFiltering; set { MasterTemplate.EnableFiltering = value; OnColumnsChanged(MasterTemplate); } }
        public bool EnableSorting { get => MasterTemplate.EnableSorting; set => MasterTemplate.EnableSorting = value; }
        public bool EnableGrouping { get => MasterTemplate.EnableGrouping; set => MasterTemplate.EnableGrouping = value; }
        public bool EnableCustomGrouping { get => MasterTemplate.EnableCustomGrouping; set => MasterTemplate.EnableCustomGrouping = value; }
        public bool MultiSelect { get => MasterTemplate.MultiSelect; set { MasterTemplate.MultiSelect = value; ApplySettings(); } }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => MasterTemplate.AutoSizeColumnsMode; set { MasterTemplate.AutoSizeColumnsMode = value; OnColumnsChanged(MasterTemplate); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnColumnsChanged(MasterTemplate); } }
        /// <summary>
        /// No group panel exists in this stub, so this flag has no effect, unlike Telerik, where it
        /// shows or hides the panel above the rows that columns are dragged onto for grouping.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupPanelScrollbars { get; set; }
        public bool ShowItemToolTips { get => view.ShowCellToolTips; set => view.ShowCellToolTips = value; }
        public bool ShowNoDataText { get; set; } = true;
        /// <summary>
        /// Only stored in this stub, and row heights stay at the table element's RowHeight, while
        /// Telerik sizes each row to its content when this is set.
        /// </summary>
        public bool AutoSizeRows { get; set; }
        public bool AutoScroll { get; set; }
        /// <summary>
        /// This flag and the next two are only stored in this stub, and nothing reads them, whereas
        /// in Telerik they switch touch gestures, hover highlighting of the row under the mouse,
        /// and theming.
        /// </summary>
        public bool EnableGestures { get; set; }
        public bool EnableHotTracking { get; set; } = true;
        public bool EnableTheming { get; set; } = true;
        /// <summary>The number of rows of the master template.</summary>
        public int RowCount => MasterTemplate.Rows.Count;

        /// <summary>The cell (its parent being the row) under a point of the grid; null off the cells.</summary>
        public RadElement GetElementAtPoint(Point point)
        {
            FlushView();
            var p = view.PointToClient(PointToScreen(point));
            var hit = view.HitTest(p.X, p.Y);
            var row = RowAt(hit.RowIndex);
            if (row == null) return null;
            // A new row element, and a cell element when the point is over a cell, is built on
            // every call and belongs to no drawn tree, so setting its properties changes nothing
            // on screen, unlike Telerik, which returns the element actually shown.
            var rowEl = new GridDataRowElement { RowInfo = row, IsSelected = row.IsSelected };
            var col = ColumnAt(hit.ColumnIndex) as GridViewDataColumn;
            if (col == null) return rowEl;
            return rowEl.Add(new GridDataCellElement { RowInfo = row, ColumnInfo = col, Value = row.GetValue(col) });
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get => base.ContextMenuStrip;
            set { base.ContextMenuStrip = value; view.ContextMenuStrip = value; }
        }

        /// <summary>All rows that are selected, in the order shown.</summary>
        public GridViewSelectedRowsCollection SelectedRows =>
            new GridViewSelectedRowsCollection(MasterTemplate.ChildRows.Where(r => r.IsSelected).Concat(MasterTemplate.Rows.Where(r => r.IsSelected && !MasterTemplate.ChildRows.Contains(r))));

        public GridViewRowInfo CurrentRow
        {
            get => currentRow;
            set => SetCurrent(value, currentColumn, true);
        }

        public GridViewColumn CurrentColumn
        {
            get => currentColumn;
            set => SetCurrent(currentRow, value, true);
        }

        /// <summary>The current cell of the current row; null when no row is current.</summary>
        public GridDataCellElement CurrentCell
        {
            get
            {
                if (currentRow == null) return null;
                var col = (currentColumn ?? Columns.FirstOrDefault(c => c.IsVisible)) as GridViewDataColumn;
                if (col == null) return null;
                // A fresh cell element is made on each read in this stub, so changes to it are not
                // drawn, while Telerik returns the visual element of the current cell.
                return new GridDataCellElement { RowInfo = currentRow, ColumnInfo = col, Value = currentRow.GetValue(col) };
            }
        }

        // ---------------- events ----------------

        public event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event RowFormattingEventHandler RowFormatting;
        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellEventHandler CellValueChanged;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event CellValidatingEventHandler CellValidating;
        public event RowValidatingEventHandler RowValidating;
        /// <summary>Raised when the user starts a new row, to fill in its first values.</summary>
        public event GridViewRowEventHandler DefaultValuesNeeded;
        public event GridViewCollectionChangedEventHandler RowsChanged;
        public event GridViewCollectionChangingEventHandler RowsChanging;
        public event EventHandler SelectionChanged;
        public event GridViewClipboardEventHandler Copying;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        public event GridViewCollectionChangedEventHandler FilterChanged;

        // ---------------- methods ----------------

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; OnColumnsChanged(MasterTemplate); }
        public void BeginUpdate() => MasterTemplate.BeginUpdate();
        public void EndUpdate() => MasterTemplate.EndUpdate();
        public override void Refresh() { MasterTemplate.Refresh(); base.Refresh(); }

        public void ClearSelection()
        {
            foreach (var r in MasterTemplate.Rows) r.selectedSilently = false;
            SyncSelectionToView();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BestFitColumns() => BestFitColumns(BestFitColumnMode.AllCells);

        public void BestFitColumns(BestFitColumnMode mode)
        {
            // The mode argument is ignored here: every visible column is measured on its header
            // plus at most the first 500 shown rows. In Telerik, the mode chooses which cells are
            // measured, such as only the header or only the displayed cells.
            foreach (var c in Columns.Where(c => c.IsVisible)) BestFitColumn(c);
        }

        internal void BestFitColumn(GridViewColumn column)
        {
            if (!(column is GridViewDataColumn c)) return;
            int w = TextRenderer.MeasureText(c.HeaderText ?? string.Empty, Font).Width + 24;
            foreach (var r in MasterTemplate.ChildRows.Take(500))
                w = Math.Max(w, TextRenderer.MeasureText(c.FormatValue(r.GetValue(c)) ?? string.Empty, Font).Width + 12);
            if (c.MaxWidth > 0) w = Math.Min(w, c.MaxWidth);
            c.Width = w;
        }

        public void EndEdit() => view.EndEdit();
        public void CancelEdit() => view.CancelEdit();
        public void BeginEdit() => view.BeginEdit(true);

        internal void EnsureVisible(GridViewRowInfo row)
        {
            FlushView();
            int i = ViewIndex(row);
            if (i >= 0 && i < view.RowCount) view.FirstDisplayedScrollingRowIndex = i;
        }

        /// <summary>Writes the columns' order, widths, visibility and the sort and filter descriptors as XML.</summary>
        public void SaveLayout(Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true };
            using (var w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("RadGridView");
                w.WriteStartElement("MasterTemplate");
                w.WriteStartElement("Columns");
                foreach (var c in Columns.OrderBy(DisplayIndex))
                {
                    w.WriteStartElement(c.GetType().Name);
                    w.WriteAttributeString("Name", c.Name);
                    w.WriteAttributeString("FieldName", c.FieldName ?? string.Empty);
                    w.WriteAttributeString("HeaderText", c.HeaderText ?? string.Empty);
                    w.WriteAttributeString("Width", c.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    w.WriteAttributeString("IsVisible", c.IsVisible ? "True" : "False");
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteStartElement("SortDescriptors");
                foreach (var s in SortDescriptors)
                {
                    w.WriteStartElement("SortDescriptor");
                    w.WriteAttributeString("PropertyName", s.PropertyName ?? string.Empty);
                    w.WriteAttributeString("Direction", s.Direction.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteStartElement("FilterDescriptors");
                foreach (var f in FilterDescriptors)
                {
                    w.WriteStartElement("FilterDescriptor");
                    w.WriteAttributeString("PropertyName", f.PropertyName ?? string.Empty);
                    w.WriteAttributeString("Operator", f.Operator.ToString());
                    w.WriteAttributeString("Value", Convert.ToString(f.Value, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        public void SaveLayout(string fileName)
        {
            using (var f = File.Create(fileName)) SaveLayout(f);
        }

        /// <summary>Puts the grid's columns in the saved order, widths and visibility; restores sorting and filters.</summary>
        public void LoadLayout(string fileName)
        {
            using (var f = File.OpenRead(fileName)) LoadLayout(f);
        }

        public void LoadLayout(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            var cols = doc.SelectSingleNode("/RadGridView/MasterTemplate/Columns");
            MasterTemplate.BeginUpdate();
            try
            {
                if (cols != null)
                {
                    int pos = 0;
                    foreach (XmlElement e in cols.ChildNodes.OfType<XmlElement>())
                    {
                        var c = Columns[e.GetAttribute("Name")];
                        if (c == null) continue;
                        if (int.TryParse(e.GetAttribute("Width"), out var w)) c.Width = w;
                        if (e.HasAttribute("IsVisible")) c.IsVisible = e.GetAttribute("IsVisible") == "True";
                        int at = Columns.IndexOf(c);
                        if (at != pos) Columns.Move(at, pos);
                        pos++;
                    }
                }
                SortDescriptors.Clear();
                foreach (XmlElement e in doc.SelectNodes("/RadGridView/MasterTemplate/SortDescriptors/SortDescriptor").OfType<XmlElement>())
                    SortDescriptors.Add(e.GetAttribute("PropertyName"), e.GetAttribute("Direction") == "Descending" ? ListSortDirection.Descending : ListSortDirection.Ascending);
                FilterDescriptors.Clear();
                foreach (XmlElement e in doc.SelectNodes("/RadGridView/MasterTemplate/FilterDescriptors/FilterDescriptor").OfType<XmlElement>())
                    if (Enum.TryParse<FilterOperator>(e.GetAttribute("Operator"), out var op))
                        FilterDescriptors.Add(e.GetAttribute("PropertyName"), op, e.GetAttribute("Value"));
            }
            finally { MasterTemplate.EndUpdate(); }
        }

        int DisplayIndex(GridViewDataColumn c)
        {
            var vc = view.Columns.Cast<DataGridViewColumn>().FirstOrDefault(v => v.Tag == c);
            return vc != null ? vc.DisplayIndex : 1000 + Columns.IndexOf(c);
        }

        // ---------------- model notifications ----------------

        internal void OnColumnsChanged(GridViewTemplate template)
        {
            if (template != MasterTemplate || syncing) return;
            columnsDirty = true;
            RequestView();
        }

        internal void RequestView()
        {
            if (initializing || viewPending) return;
            viewPending = true;
            if (IsHandleCreated) BeginInvoke(new Action(FlushView));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (viewPending) BeginInvoke(new Action(FlushView));
        }

        internal void RefreshView()
        {
            viewPending = true;
            if (IsHandleCreated) FlushView();
        }

        internal void OnDataBound()
        {
            var first = MasterTemplate.ChildRows.FirstOrDefault();
            foreach (var r in MasterTemplate.Rows) r.selectedSilently = false;
            currentRow = null;
            if (first != null)
            {
                first.selectedSilently = true;
                SetCurrent(first, currentColumn, false);
            }
        }

        internal void OnRowsChanging(GridViewCollectionChangingEventArgs e) => RowsChanging?.Invoke(this, e);

        internal void OnRowsChanged(GridViewCollectionChangedEventArgs e)
        {
            if (e.GridViewTemplate == MasterTemplate) KeepCurrentShown();
            RowsChanged?.Invoke(this, e);
        }

        /// <summary>When the current row leaves the rows shown, the first row shown becomes current.</summary>
        void KeepCurrentShown()
        {
            if (currentRow == null || MasterTemplate.ChildRows.Contains(currentRow)) return;
            var first = MasterTemplate.ChildRows.FirstOrDefault();
            foreach (var r in MasterTemplate.Rows) r.selectedSilently = r == first;
            SetCurrent(first, currentColumn, false);
        }

        internal void OnCellValueChanged(GridViewRowInfo row, GridViewDataColumn column)
        {
            if (row.ViewTemplate == MasterTemplate && !syncing) UpdateViewCell(row, column);
            CellValueChanged?.Invoke(this, new GridViewCellEventArgs(row, column, null));
            RowsChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(row.ViewTemplate, NotifyCollectionChangedAction.ItemChanged, new[] { row }, null, "Cells"));
        }

        internal void OnFilterChanged()
        {
            KeepCurrentShown();
            FilterChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(MasterTemplate, NotifyCollectionChangedAction.Reset, null, null));
        }

        internal void OnRowSelectionSet(GridViewRowInfo row)
        {
            if (row.IsSelected && !MultiSelect)
                foreach (var r in MasterTemplate.Rows) if (r != row) r.selectedSilently = false;
            SyncSelectionToView();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void InvalidateRow(GridViewRowInfo row)
        {
            int i = ViewIndex(row);
            if (i < 0) return;
            var vr = view.Rows[i];
            syncing = true;
            try
            {
                foreach (DataGridViewColumn vc in view.Columns)
                    if (vc.Tag is GridViewDataColumn c) vr.Cells[vc.Index].Value = ViewValue(row, c);
                vr.ErrorText = row.ErrorText ?? string.Empty;
            }
            finally { syncing = false; }
            view.InvalidateRow(i);
        }

        internal IList<GridViewRowInfo> ChildRowsOf(GridViewRowInfo row)
        {
            var res = new List<GridViewRowInfo>();
            foreach (var rel in Relations.Where(r => r.ParentTemplate == row.ViewTemplate && r.ChildTemplate != null))
            {
                var keys = rel.ParentColumnNames.Select(n => row.ViewTemplate.Columns[n]).ToList();
                if (keys.Any(k => k == null)) continue;
                var vals = keys.Select(k => row.GetValue(k)).ToList();
                foreach (var child in rel.ChildTemplate.ChildRows)
                {
                    if (child == row) continue;
                    bool match = true;
                    for (int i = 0; i < rel.ChildColumnNames.Count && i < vals.Count; i++)
                    {
                        var cc = rel.ChildTemplate.Columns[rel.ChildColumnNames[i]];
                        if (cc == null || !string.Equals(Convert.ToString(child.GetValue(cc)), Convert.ToString(vals[i]))) { match = false; break; }
                    }
                    if (match) res.Add(child);
                }
            }
            return res;
        }

        void SetCurrent(GridViewRowInfo row, GridViewColumn column, bool moveView)
        {
            currentRow = row;
            currentColumn = column;
            if (moveView && row != null && !MultiSelect)
            {
                foreach (var r in MasterTemplate.Rows) r.selectedSilently = r == row;
                SyncSelectionToView();
            }
            if (moveView && IsHandleCreated && !syncing)
            {
                FlushView();
                int i = ViewIndex(row);
                syncing = true;
                try
                {
                    if (i < 0) view.CurrentCell = null;
                    else
                    {
                        var vc = view.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column && c.Visible)
                                 ?? view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                        if (vc != null) view.CurrentCell = view.Rows[i].Cells[vc.Index];
                    }
                }
                catch (InvalidOperationException) { }
                finally { syncing = false; }
            }
        }

        void OnLocalizationChanged(object sender, EventArgs e) { if (!IsDisposed) RequestView(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) LocalizationProvider<RadGridLocalizationProvider>.CurrentProviderChanged -= OnLocalizationChanged;
            base.Dispose(disposing);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != view && e.Control != filterBar) e.Control.BringToFront();
        }

        // ---------------- view ----------------

        static string Localized(string id, string fallback)
        {
            var p = LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider;
            var s = p?.GetLocalizedString(id);
            return s ?? fallback;
        }

        int ViewIndex(GridViewRowInfo row)
        {
            if (row == null || viewPending) return -1;
            for (int i = 0; i < view.Rows.Count; i++) if (view.Rows[i].Tag == row) return i;
            return -1;
        }

        GridViewRowInfo RowAt(int index) => index >= 0 && index < view.Rows.Count ? view.Rows[index].Tag as GridViewRowInfo : null;
        GridViewColumn ColumnAt(int index) => index >= 0 && index < view.Columns.Count ? view.Columns[index].Tag as GridViewColumn : null;

        GridViewCellEventArgs Args(int rowIndex, int columnIndex)
        {
            var row = RowAt(rowIndex);
            if (row == null) return null;
            return new GridViewCellEventArgs(row, ColumnAt(columnIndex), view.EditingControl);
        }

        bool Editable(GridViewDataColumn c) =>
            !(readOnly || MasterTemplate.ReadOnly || !MasterTemplate.AllowEditRow || c.ReadOnly || !string.IsNullOrEmpty(c.Expression) && c.Expression.Length > 0);

        static object ViewValue(GridViewRowInfo row, GridViewDataColumn c)
        {
            var v = row.GetValue(c);
            if (c is GridViewCheckBoxColumn) return v is bool b ? b : v is DBNull || v == null ? false : (object)Convert.ToBoolean(v);
            return v;
        }

        void ApplySettings()
        {
            var t = MasterTemplate;
            bool edit = !readOnly && !t.ReadOnly && t.AllowEditRow;
            view.AllowUserToAddRows = edit && t.AllowAddNewRow;
            view.AllowUserToDeleteRows = !readOnly && !t.ReadOnly && t.AllowDeleteRow;
            view.ReadOnly = !edit;
            view.MultiSelect = t.MultiSelect;
            view.RowHeadersVisible = t.ShowRowHeaderColumn;
            view.ColumnHeadersVisible = t.ShowColumnHeaders;
            view.AllowUserToOrderColumns = t.AllowColumnReorder;
            view.AllowUserToResizeColumns = t.AllowColumnResize;
            view.AllowUserToResizeRows = t.AllowRowResize;
            view.AutoSizeColumnsMode = t.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            view.RowTemplate.Height = TableElement.RowHeight;
            filterBar.Visible = t.EnableFiltering && t.ShowFilteringRow;
        }

        void FlushView()
        {
            if (!viewPending || IsDisposed) return;
            viewPending = false;
            syncing = true;
            try
            {
                view.EndEdit();
                ApplySettings();
                if (columnsDirty) BuildColumns();
                BuildRows();
            }
            finally { syncing = false; }
            PlaceFilterBoxes();
        }

        void BuildColumns()
        {
            columnsDirty = false;
            view.Columns.Clear();
            foreach (var c in Columns)
            {
                DataGridViewColumn vc;
                if (c is GridViewCheckBoxColumn) vc = new DataGridViewCheckBoxColumn();
                else if (c is GridViewImageColumn) vc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                else if (c is GridViewCommandColumn cmd) vc = new DataGridViewButtonColumn { Text = cmd.DefaultText, UseColumnTextForButtonValue = cmd.UseDefaultText };
                else if (c is GridViewComboBoxColumn cb && cb.DataSource != null && Editable(cb))
                    vc = new DataGridViewComboBoxColumn
                    {
                        DataSource = cb.DataSource, DisplayMember = cb.DisplayMember, ValueMember = cb.ValueMember,
                        DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton, FlatStyle = FlatStyle.Flat
                    };
                else vc = new DataGridViewTextBoxColumn();
                vc.Tag = c;
                vc.Name = "c" + view.Columns.Count;
                vc.HeaderText = c.HeaderText;
                vc.Visible = c.IsVisible;
                vc.MinimumWidth = Math.Max(2, c.MinWidth);
                vc.Width = Math.Max(vc.MinimumWidth, c.Width);
                vc.FillWeight = Math.Max(1, c.Width);
                vc.ReadOnly = !Editable(c);
                vc.Resizable = c.AllowResize ? DataGridViewTriState.True : DataGridViewTriState.False;
                vc.SortMode = DataGridViewColumnSortMode.Programmatic;
                // A column pinned to the right is not frozen in this stub and scrolls with the
                // others, whereas Telerik keeps right-pinned columns at the grid's right edge.
                vc.Frozen = c.IsPinned && c.PinPosition != PinnedColumnPosition.Right;
                vc.DefaultCellStyle.Alignment = Align(c.TextAlignment);
                vc.DefaultCellStyle.WrapMode = c.WrapText ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                var sort = SortDescriptors.FirstOrDefault(s => s.PropertyName == c.Name);
                if (sort != null) vc.HeaderCell.SortGlyphDirection = sort.Direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                view.Columns.Add(vc);
            }
            BuildFilterBoxes();
        }

        void BuildRows()
        {
            var rows = MasterTemplate.ChildRows;
            view.Rows.Clear();
            if (view.Columns.Count == 0) return;
            var cols = view.Columns.Cast<DataGridViewColumn>().Select(vc => vc.Tag as GridViewDataColumn).ToList();
            var viewRows = new DataGridViewRow[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                var r = rows[i];
                var vr = new DataGridViewRow { Tag = r };
                vr.CreateCells(view, cols.Select(c => c == null ? null : ViewValue(r, c)).ToArray());
                vr.ErrorText = r.ErrorText ?? string.Empty;
                vr.Height = view.RowTemplate.Height;
                viewRows[i] = vr;
            }
            view.Rows.AddRange(viewRows);
            int cur = ViewIndex(currentRow);
            if (cur >= 0)
            {
                var vc = view.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == currentColumn && c.Visible)
                         ?? view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (vc != null) try { view.CurrentCell = view.Rows[cur].Cells[vc.Index]; } catch (InvalidOperationException) { }
            }
            else if (view.CurrentCell != null) try { view.CurrentCell = null; } catch (InvalidOperationException) { }
            SyncSelectionToView();
        }

        void SyncSelectionToView()
        {
            if (viewPending) return;
            bool was = syncing;
            syncing = true;
            try
            {
                foreach (DataGridViewRow vr in view.Rows)
                    if (vr.Tag is GridViewRowInfo r && vr.Selected != r.IsSelected) vr.Selected = r.IsSelected;
            }
            finally { syncing = was; }
        }

        void UpdateViewCell(GridViewRowInfo row, GridViewDataColumn column)
        {
            if (MasterTemplate.FilterDescriptors.Count > 0 || MasterTemplate.SortDescriptors.Count > 0) { RequestView(); return; }
            int i = ViewIndex(row);
            if (i < 0) return;
            var vc = view.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (vc == null) return;
            syncing = true;
            try { view.Rows[i].Cells[vc.Index].Value = ViewValue(row, column); }
            finally { syncing = false; }
        }

        static DataGridViewContentAlignment Align(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.TopLeft: return DataGridViewContentAlignment.TopLeft;
                case ContentAlignment.TopCenter: return DataGridViewContentAlignment.TopCenter;
                case ContentAlignment.TopRight: return DataGridViewContentAlignment.TopRight;
                case ContentAlignment.MiddleCenter: return DataGridViewContentAlignment.MiddleCenter;
                case ContentAlignment.MiddleRight: return DataGridViewContentAlignment.MiddleRight;
                case ContentAlignment.BottomLeft: return DataGridViewContentAlignment.BottomLeft;
                case ContentAlignment.BottomCenter: return DataGridViewContentAlignment.BottomCenter;
                case ContentAlignment.BottomRight: return DataGridViewContentAlignment.BottomRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        readonly Dictionary<int, GridRowElement> rowFormats = new Dictionary<int, GridRowElement>();

        void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = ColumnAt(e.ColumnIndex) as GridViewDataColumn;
            var row = RowAt(e.RowIndex);
            if (col == null) return;
            bool textual = !(col is GridViewCheckBoxColumn || col is GridViewImageColumn || col is GridViewCommandColumn);
            string text = textual ? col.FormatValue(e.Value) : null;
            if (row == null) { if (textual) { e.Value = text; e.FormattingApplied = true; } return; }

            if (!rowFormats.TryGetValue(e.RowIndex, out var rowEl))
            {
                rowEl = new GridDataRowElement { RowInfo = row, IsSelected = row.IsSelected };
                RowFormatting?.Invoke(this, new RowFormattingEventArgs(rowEl));
                rowFormats[e.RowIndex] = rowEl;
            }
            Apply(rowEl, e.CellStyle);

            if (CellFormatting != null || ViewCellFormatting != null)
            {
                var cell = new GridDataCellElement { RowInfo = row, ColumnInfo = col, Value = row.GetValue(col), IsSelected = row.IsSelected };
                string before = text ?? string.Empty;
                cell.SetText(before);
                CellFormatting?.Invoke(this, new CellFormattingEventArgs(cell));
                ViewCellFormatting?.Invoke(this, new CellFormattingEventArgs(cell));
                Apply(cell, e.CellStyle);
                if (textual && cell.Text != before) text = cell.Text;
            }
            if (textual) { e.Value = text; e.FormattingApplied = true; }
        }

        static void Apply(LightVisualElement el, DataGridViewCellStyle style)
        {
            bool fill = el.DrawFill || !el.IsDrawFillSet;
            if (fill && el.HasBackColor && el.BackColor != Color.Empty) style.BackColor = el.BackColor;
            if (el.HasForeColor && el.ForeColor != Color.Empty) { style.ForeColor = el.ForeColor; style.SelectionForeColor = el.ForeColor; }
            if (el.HasFont && el.Font != null) style.Font = el.Font;
            if (el.HasTextAlignment) style.Alignment = Align(el.TextAlignment);
        }

        void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (syncing || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = ColumnAt(e.ColumnIndex) as GridViewDataColumn;
            if (col == null) return;
            var vr = view.Rows[e.RowIndex];
            var value = vr.Cells[e.ColumnIndex].Value;
            if (vr.Tag == null)
            {
                // the user started a new row: its values wait in a row that is not in the grid yet
                vr.Tag = new GridViewNewRowInfo(MasterTemplate);
            }
            var row = (GridViewRowInfo)vr.Tag;
            syncing = true;
            try
            {
                if (row is GridViewNewRowInfo) row.SetInitialValue(col, value);
                else row.SetValue(col, value);
            }
            finally { syncing = false; }
            // a handler may have refused the change: the cell shows what the row holds
            if (!(row is GridViewNewRowInfo) && !Equals(row.GetValue(col), col.Parse(value))) UpdateViewCell(row, col);
        }

        void View_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            var pending = new GridViewNewRowInfo(MasterTemplate);
            e.Row.Tag = pending;
            DefaultValuesNeeded?.Invoke(this, new GridViewRowEventArgs(pending));
            foreach (DataGridViewColumn vc in view.Columns)
                if (vc.Tag is GridViewDataColumn c && pending.GetValue(c) is object v) e.Row.Cells[vc.Index].Value = ViewValue(pending, c);
        }

        void View_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (CellValidating == null || syncing || e.RowIndex < 0) return;
            var row = RowAt(e.RowIndex);
            var col = ColumnAt(e.ColumnIndex) as GridViewDataColumn;
            if (row == null || col == null || !view.IsCurrentCellInEditMode) return;
            var a = new CellValidatingEventArgs(row, col, col.Parse(e.FormattedValue), row is GridViewNewRowInfo ? null : row.GetValue(col));
            CellValidating(this, a);
            e.Cancel = a.Cancel;
        }

        void View_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (RowValidating == null || syncing) return;
            var row = RowAt(e.RowIndex);
            if (row == null) return;
            var a = new RowValidatingEventArgs(row);
            RowValidating(this, a);
            e.Cancel = a.Cancel;
        }

        void View_RowValidated(object sender, DataGridViewCellEventArgs e) => LeaveRow(e.RowIndex);

        /// <summary>The user left a row: a new row typed into joins the grid once pending edits are done.</summary>
        void LeaveRow(int rowIndex)
        {
            if (syncing || rowIndex < 0 || rowIndex >= view.Rows.Count) return;
            var vr = view.Rows[rowIndex];
            if (!(vr.Tag is GridViewNewRowInfo) || vr.IsNewRow) return;
            if (IsHandleCreated) BeginInvoke(new Action(() => CommitNewRow(vr)));
            else CommitNewRow(vr);
        }

        void CommitNewRow(DataGridViewRow vr)
        {
            if (!(vr.Tag is GridViewNewRowInfo pending) || vr.DataGridView != view || vr.IsNewRow) return;
            // the values the row shows, and for hidden columns the values given to it
            var values = Columns.Select(c =>
            {
                var vc = view.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c);
                return new KeyValuePair<GridViewDataColumn, object>(c, vc != null ? c.Parse(vr.Cells[vc.Index].Value) : pending.GetValue(c));
            }).ToList();
            GridViewRowInfo added;
            if (MasterTemplate.BoundList != null) added = MasterTemplate.AddToSource(values);
            else
            {
                added = MasterTemplate.NewRowInfo();
                foreach (var kv in values) added.SetInitialValue(kv.Key, kv.Value);
                MasterTemplate.Rows.Add(added);
            }
            vr.Tag = added;
        }

        void View_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (!(e.Row.Tag is GridViewRowInfo row) || row is GridViewNewRowInfo) return;
            MasterTemplate.Rows.Remove(row);
            if (MasterTemplate.Rows.Contains(row)) e.Cancel = true;
        }

        void View_SelectionChanged(object sender, EventArgs e)
        {
            if (syncing) return;
            var sel = new HashSet<GridViewRowInfo>();
            foreach (DataGridViewRow vr in view.SelectedRows) if (vr.Tag is GridViewRowInfo r) sel.Add(r);
            foreach (DataGridViewCell c in view.SelectedCells) if (view.Rows[c.RowIndex].Tag is GridViewRowInfo r) sel.Add(r);
            foreach (var r in MasterTemplate.Rows) r.selectedSilently = sel.Contains(r);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        int lastViewRow = -1;

        void View_CurrentCellChanged(object sender, EventArgs e)
        {
            if (syncing) return;
            var c = view.CurrentCell;
            if (lastViewRow >= 0 && (c == null || c.RowIndex != lastViewRow)) LeaveRow(lastViewRow);
            lastViewRow = c?.RowIndex ?? -1;
            var row = c == null ? null : RowAt(c.RowIndex);
            var col = c == null ? currentColumn : ColumnAt(c.ColumnIndex);
            if (c != null && row == null) return;
            SetCurrent(row, col, false);
        }

        void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !MasterTemplate.EnableSorting) return;
            if (!(ColumnAt(e.ColumnIndex) is GridViewDataColumn c) || !c.AllowSort) return;
            var next = c.SortOrder == RadSortOrder.None ? RadSortOrder.Ascending : c.SortOrder == RadSortOrder.Ascending ? RadSortOrder.Descending : RadSortOrder.None;
            SortDescriptors.Clear();
            if (next != RadSortOrder.None) c.SortOrder = next;
            columnsDirty = true;
            RequestView();
        }

        void View_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ToolTipTextNeeded == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var row = RowAt(e.RowIndex);
            var col = ColumnAt(e.ColumnIndex) as GridViewDataColumn;
            if (row == null || col == null) return;
            var cell = new GridDataCellElement { RowInfo = row, ColumnInfo = col, Value = row.GetValue(col) };
            cell.SetText(col.FormatValue(cell.Value));
            var a = new ToolTipTextNeededEventArgs(cell, cell.Text);
            ToolTipTextNeeded(cell, a);
            view.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = a.ToolTipText ?? string.Empty;
        }

        void View_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || view.ContextMenuStrip != null) return;
            bool header = e.RowIndex < 0;
            if (header ? !MasterTemplate.AllowColumnHeaderContextMenu : !MasterTemplate.AllowCellContextMenu) return;
            if (!header && e.ColumnIndex >= 0)
                try { view.CurrentCell = view.Rows[e.RowIndex].Cells[e.ColumnIndex]; } catch (InvalidOperationException) { }
            var menu = new RadContextMenu();
            var col = ColumnAt(e.ColumnIndex) as GridViewDataColumn;
            if (!header)
            {
                var copy = new RadMenuItem(Localized(RadGridStringId.CopyMenuItem, "Copy"));
                copy.Click += (s, a) => CopySelection();
                menu.Items.Add(copy);
            }
            if (col != null && MasterTemplate.EnableSorting && col.AllowSort)
            {
                if (menu.Items.Count > 0) menu.Items.Add(new RadMenuSeparatorItem());
                var asc = new RadMenuItem(Localized(RadGridStringId.SortAscendingMenuItem, "Sort Ascending"));
                asc.Click += (s, a) => { SortDescriptors.Clear(); col.SortOrder = RadSortOrder.Ascending; columnsDirty = true; RequestView(); };
                var desc = new RadMenuItem(Localized(RadGridStringId.SortDescendingMenuItem, "Sort Descending"));
                desc.Click += (s, a) => { SortDescriptors.Clear(); col.SortOrder = RadSortOrder.Descending; columnsDirty = true; RequestView(); };
                var clear = new RadMenuItem(Localized(RadGridStringId.ClearSortingMenuItem, "Clear Sorting"));
                clear.Click += (s, a) => { SortDescriptors.Clear(); columnsDirty = true; RequestView(); };
                menu.Items.AddRange(asc, desc, clear);
            }
            if (!header && view.AllowUserToDeleteRows && RowAt(e.RowIndex) is GridViewRowInfo del && !(del is GridViewNewRowInfo))
            {
                menu.Items.Add(new RadMenuSeparatorItem());
                var d = new RadMenuItem(Localized(RadGridStringId.DeleteRowMenuItem, "Delete Row"));
                d.Click += (s, a) => MasterTemplate.Rows.Remove(del);
                menu.Items.Add(d);
            }
            var args = new ContextMenuOpeningEventArgs(this, menu);
            ContextMenuOpening?.Invoke(this, args);
            if (args.Cancel || args.ContextMenu == null) return;
            var rect = header ? view.GetColumnDisplayRectangle(e.ColumnIndex, false) : view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            args.ContextMenu.Show(view, new Point(rect.X + e.X, rect.Y + e.Y));
        }

        /// <summary>Copies the selected cells as tab-separated text, after the Copying handlers had their say.</summary>
        internal void CopySelection()
        {
            var content = view.GetClipboardContent();
            var data = new DataObject();
            if (content != null && content.GetData(DataFormats.Text) is string t) data.SetData(DataFormats.Text, t);
            var a = new GridViewClipboardEventArgs(false, data, DataFormats.Text, MasterTemplate);
            Copying?.Invoke(this, a);
            if (a.Cancel) return;
            try { Clipboard.SetDataObject(a.DataObject, true); } catch (Exception) { }
        }

        // ---------------- filter row ----------------

        void BuildFilterBoxes()
        {
            foreach (var b in filterBoxes.Values) b.Dispose();
            filterBoxes.Clear();
            filterBar.Controls.Clear();
            if (!MasterTemplate.EnableFiltering) return;
            foreach (var c in Columns.Where(c => c.IsVisible && c.AllowFiltering && !(c is GridViewImageColumn) && !(c is GridViewCommandColumn)))
            {
                var f = FilterDescriptors.FirstOrDefault(d => d.IsFilterEditor && d.PropertyName == c.Name);
                var box = new TextBox { BorderStyle = BorderStyle.FixedSingle, Text = f == null ? string.Empty : Convert.ToString(f.Value) };
                var col = c;
                box.TextChanged += (s, e) => SetFilterText(col, box.Text);
                filterBoxes[c] = box;
                filterBar.Controls.Add(box);
            }
        }

        void SetFilterText(GridViewDataColumn c, string text)
        {
            foreach (var d in FilterDescriptors.Where(d => d.IsFilterEditor && d.PropertyName == c.Name).ToList()) FilterDescriptors.Remove(d);
            if (string.IsNullOrEmpty(text)) return;
            var t = Nullable.GetUnderlyingType(c.DataType) ?? c.DataType;
            // The filter row in this stub has no operator choice, unlike Telerik's filter cells,
            // where the user picks the operator. For example, "42" typed for an int column parses
            // to 42 and gives IsEqualTo 42, while the same text for a string column gives Contains
            // "42".
            bool exact = t != typeof(string) && t != typeof(object) && c.Parse(text) is object v && t.IsInstanceOfType(v);
            FilterDescriptors.Add(new FilterDescriptor(c.Name, exact ? FilterOperator.IsEqualTo : FilterOperator.Contains, exact ? c.Parse(text) : text) { IsFilterEditor = true });
        }

        void PlaceFilterBoxes()
        {
            if (!filterBar.Visible) return;
            foreach (DataGridViewColumn vc in view.Columns)
            {
                if (!(vc.Tag is GridViewDataColumn c) || !filterBoxes.TryGetValue(c, out var box)) continue;
                var r = view.GetColumnDisplayRectangle(vc.Index, false);
                box.Visible = vc.Visible && r.Width > 0;
                if (box.Visible) box.SetBounds(r.X, 0, r.Width, filterBar.Height);
            }
        }

        /// <summary>The DataGridView that draws the grid; Ctrl+C goes through the grid's Copying event.</summary>
        sealed class GridDataGridView : DataGridView
        {
            readonly RadGridView owner;
            public GridDataGridView(RadGridView owner)
            {
                this.owner = owner;
                BorderStyle = BorderStyle.None;
                BackgroundColor = SystemColors.Window;
                RowHeadersWidth = 24;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                ColumnHeadersHeight = 28;
                ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                // Selection in this stub is always by whole rows, whereas Telerik also offers cell
                // selection through its selection mode.
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DoubleBuffered = true;
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == (Keys.Control | Keys.C) && !IsCurrentCellInEditMode)
                {
                    // the grid's KeyDown handlers see the keys first and may take them
                    var e = new KeyEventArgs(keyData);
                    owner.OnKeyDown(e);
                    if (!e.Handled) owner.CopySelection();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (Rows.Count == 0 && owner.ShowNoDataText)
                {
                    var text = Localized(RadGridStringId.NoDataText, "No data to display");
                    var top = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
                    TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(0, top, Width, Math.Min(40, Height - top)), SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
