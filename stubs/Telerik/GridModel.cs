// Stand-in for Telerik UI for WinForms, the data side of RadGridView (Telerik.WinControls.UI): columns,
// rows, cells, templates, relations and the grid's event arguments. Rows come from the bound data source
// (DataTable, DataView, lists, BindingSource) or are added by hand; cell values are read from and written
// to the bound item; filters and sort descriptors are applied to give the rows shown. Written from the
// program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum BestFitColumnMode { None, HeaderCells, DataCells, DisplayedDataCells, DisplayedCells, AllCells, SummaryRowCells, SystemCells, FilterCells }
    public enum PinnedColumnPosition { None, Left, Right }
    public enum RadSortOrder { None, Ascending, Descending }

    public interface IGridViewDefinition { }
    public class TableViewDefinition : IGridViewDefinition { }

    // ---------------- columns ----------------

    public abstract class GridViewColumn
    {
        string name = string.Empty, header;
        int width = 100;
        bool visible = true;

        string fieldName;
        public GridViewTemplate OwnerTemplate { get; internal set; }
        public string Name { get => name; set { name = value ?? string.Empty; Changed(); } }
        /// <summary>The member of the bound item the column shows; the column's name when not set.</summary>
        public string FieldName { get => fieldName ?? Name; set { fieldName = value; OwnerTemplate?.OnColumnsChanged(); } }
        public string HeaderText { get => header ?? name; set { header = value; Changed(); } }
        public int Width { get => width; set { width = Math.Max(value, MinWidth); Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public bool IsVisible { get => visible; set { visible = value; Changed(); } }
        public bool ReadOnly { get; set; }
        public bool AllowResize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFiltering { get; set; } = true;
        public bool VisibleInColumnChooser { get; set; } = true;
        public bool IsPinned { get; set; }
        public PinnedColumnPosition PinPosition { get; set; }
        public bool WrapText { get; set; }
        public bool StretchVertically { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public object Tag { get; set; }
        public int Index => this is GridViewDataColumn d && OwnerTemplate != null ? OwnerTemplate.Columns.IndexOf(d) : -1;

        public RadSortOrder SortOrder
        {
            get
            {
                var d = OwnerTemplate?.SortDescriptors.FirstOrDefault(s => s.PropertyName == Name);
                return d == null ? RadSortOrder.None : d.Direction == ListSortDirection.Ascending ? RadSortOrder.Ascending : RadSortOrder.Descending;
            }
            set
            {
                if (OwnerTemplate == null) return;
                OwnerTemplate.SortDescriptors.Remove(Name);
                if (value != RadSortOrder.None)
                    OwnerTemplate.SortDescriptors.Add(Name, value == RadSortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }
        }


        internal void Changed() => OwnerTemplate?.OnColumnsChanged();
        public override string ToString() => Name;
    }

    public abstract class GridViewDataColumn : GridViewColumn
    {
        Type dataType;
        protected GridViewDataColumn() { }
        protected GridViewDataColumn(string fieldName) { Name = fieldName; FieldName = fieldName; }
        protected GridViewDataColumn(string uniqueName, string fieldName) { Name = uniqueName; FieldName = fieldName; }

        public Type DataType { get => dataType ?? DefaultType; set => dataType = value; }
        protected virtual Type DefaultType => typeof(string);
        public string FormatString { get; set; }
        public string Expression { get; set; }
        public bool EnableExpressionEditor { get; set; }
        /// <summary>Milliseconds the filter row waits after typing before it filters.</summary>
        public int AutoFilterDelay { get; set; }

        /// <summary>Turns a value typed or given into the column's data type.</summary>
        internal virtual object Parse(object value)
        {
            if (value == null || value is DBNull) return value;
            var t = Nullable.GetUnderlyingType(DataType) ?? DataType;
            if (t == typeof(object) || t.IsInstanceOfType(value)) return value;
            try
            {
                if (value is string s && string.IsNullOrEmpty(s) && t != typeof(string)) return null;
                return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return value; }
        }

        internal virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (!string.IsNullOrEmpty(FormatString))
            {
                try { return string.Format(CultureInfo.CurrentCulture, FormatString, value); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewTextBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public int MaxLength { get; set; }
    }

    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() { }
        public GridViewDecimalColumn(string fieldName) : base(fieldName) { }
        public GridViewDecimalColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        protected override Type DefaultType => typeof(decimal);
        public int DecimalPlaces { get; set; } = 2;
        public decimal Minimum { get; set; } = decimal.MinValue;
        public decimal Maximum { get; set; } = decimal.MaxValue;
        public bool ThousandsSeparator { get; set; }
        public decimal Step { get; set; } = 1;

        internal override string FormatValue(object value)
        {
            if (string.IsNullOrEmpty(FormatString) && value is IConvertible && !(value is string) && !(value is DBNull))
            {
                try { return Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString((ThousandsSeparator ? "N" : "F") + DecimalPlaces, CultureInfo.CurrentCulture); }
                catch (Exception) { }
            }
            return base.FormatValue(value);
        }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewCheckBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        protected override Type DefaultType => typeof(bool);
        public bool EnableHeaderCheckBox { get; set; }
        public bool CheckFilteredRows { get; set; } = true;
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() { }
        public GridViewDateTimeColumn(string fieldName) : base(fieldName) { }
        public GridViewDateTimeColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        protected override Type DefaultType => typeof(DateTime);
        public DateTimePickerFormat Format { get; set; } = DateTimePickerFormat.Short;
        public string CustomFormat { get; set; }

        internal override string FormatValue(object value)
        {
            if (string.IsNullOrEmpty(FormatString) && value is DateTime d)
                return Format == DateTimePickerFormat.Custom && !string.IsNullOrEmpty(CustomFormat) ? d.ToString(CustomFormat)
                    : Format == DateTimePickerFormat.Long ? d.ToLongDateString()
                    : Format == DateTimePickerFormat.Time ? d.ToLongTimeString() : d.ToShortDateString();
            return base.FormatValue(value);
        }
    }

    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public GridViewComboBoxColumn() { }
        public GridViewComboBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewComboBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        protected override Type DefaultType => typeof(object);
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public RadDropDownStyle DropDownStyle { get; set; } = RadDropDownStyle.DropDownList;
        public AutoCompleteMode AutoCompleteMode { get; set; }

        /// <summary>The text the lookup list gives for a value, or the value's own text.</summary>
        public object GetLookupValue(object value)
        {
            if (DataSource == null || value == null) return value;
            foreach (var o in ListBinding.Items(DataSource, null))
                if (Equals(ListBinding.Member(o, ValueMember), value) || Convert.ToString(ListBinding.Member(o, ValueMember)) == Convert.ToString(value))
                    return ListBinding.Member(o, DisplayMember);
            return value;
        }

        internal override string FormatValue(object value) => base.FormatValue(GetLookupValue(value));
    }

    public class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() { }
        public GridViewImageColumn(string fieldName) : base(fieldName) { }
        public GridViewImageColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        protected override Type DefaultType => typeof(Image);
    }

    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() { }
        public GridViewCommandColumn(string uniqueName) : base(uniqueName) { }
        public GridViewCommandColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public string DefaultText { get; set; }
        public bool UseDefaultText { get; set; }
    }

    public class GridViewColumnCollection : IList<GridViewDataColumn>, IList
    {
        readonly List<GridViewDataColumn> list = new List<GridViewDataColumn>();
        readonly GridViewTemplate owner;
        internal GridViewColumnCollection(GridViewTemplate owner) { this.owner = owner; }

        public RadGridView Grid => owner.Owner;
        public int Count => list.Count;
        public bool IsReadOnly => false;
        public GridViewDataColumn this[int index] { get => list[index]; set { list[index] = value; value.OwnerTemplate = owner; owner.OnColumnsChanged(); } }
        public GridViewDataColumn this[string name] =>
            list.FirstOrDefault(c => c.Name == name) ?? list.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        public void Add(GridViewDataColumn column) => Insert(list.Count, column);
        public GridViewDataColumn Add(string name) { var c = new GridViewTextBoxColumn(name); Add(c); return c; }
        public GridViewDataColumn Add(string name, string headerText, string fieldName)
        {
            var c = new GridViewTextBoxColumn(name, fieldName) { HeaderText = headerText };
            Add(c);
            return c;
        }
        public void AddRange(params GridViewDataColumn[] columns) { foreach (var c in columns) { c.OwnerTemplate = owner; list.Add(c); } owner.OnColumnsChanged(); }
        public void Insert(int index, GridViewDataColumn column) { column.OwnerTemplate = owner; list.Insert(index, column); owner.OnColumnsChanged(); }
        public bool Remove(GridViewDataColumn column) { bool r = list.Remove(column); if (r) { column.OwnerTemplate = null; owner.OnColumnsChanged(); } return r; }
        public bool Remove(string name) { var c = this[name]; return c != null && Remove(c); }
        public void RemoveAt(int index) => Remove(list[index]);
        public void Clear() { foreach (var c in list) c.OwnerTemplate = null; list.Clear(); owner.OnColumnsChanged(); }
        public void Move(int oldIndex, int newIndex) { var c = list[oldIndex]; list.RemoveAt(oldIndex); list.Insert(newIndex, c); owner.OnColumnsChanged(); }
        public bool Contains(GridViewDataColumn column) => list.Contains(column);
        public bool Contains(string name) => this[name] != null;
        public int IndexOf(GridViewDataColumn column) => list.IndexOf(column);
        public int IndexOf(string name) => list.IndexOf(this[name]);
        public void CopyTo(GridViewDataColumn[] array, int arrayIndex) => list.CopyTo(array, arrayIndex);
        public IEnumerator<GridViewDataColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();

        internal void AddSilently(GridViewDataColumn c) { c.OwnerTemplate = owner; list.Add(c); }

        object IList.this[int index] { get => list[index]; set => this[index] = (GridViewDataColumn)value; }
        bool IList.IsFixedSize => false;
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => list;
        int IList.Add(object value) { Add((GridViewDataColumn)value); return list.Count - 1; }
        bool IList.Contains(object value) => value is GridViewDataColumn c && list.Contains(c);
        int IList.IndexOf(object value) => value is GridViewDataColumn c ? list.IndexOf(c) : -1;
        void IList.Insert(int index, object value) => Insert(index, (GridViewDataColumn)value);
        void IList.Remove(object value) { if (value is GridViewDataColumn c) Remove(c); }
        void ICollection.CopyTo(Array array, int index) => ((ICollection)list).CopyTo(array, index);
    }

    // ---------------- rows and cells ----------------

    public class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column) { RowInfo = row; ColumnInfo = column; }
        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo { get; }
        public object Value { get => RowInfo.GetValue(ColumnInfo); set => RowInfo.SetValue(ColumnInfo, value); }
        public bool ReadOnly { get; set; }
        public string ErrorText { get; set; }
        public object Tag { get; set; }
        public bool IsSelected { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
    }

    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        readonly GridViewRowInfo row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }
        GridViewColumnCollection Columns => row.ViewTemplate.Columns;
        public int Count => Columns.Count;
        public GridViewCellInfo this[int index] => row.Cell(Columns[index]);
        /// <summary>The cell of the named column; null when the grid has no such column.</summary>
        public GridViewCellInfo this[string name] { get { var c = Columns[name]; return c == null ? null : row.Cell(c); } }
        public GridViewCellInfo this[GridViewColumn column] => column is GridViewDataColumn c ? row.Cell(c) : null;
        public IEnumerator<GridViewCellInfo> GetEnumerator() => Columns.Select(row.Cell).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewRowInfo
    {
        readonly Dictionary<GridViewDataColumn, object> values = new Dictionary<GridViewDataColumn, object>();
        readonly Dictionary<GridViewDataColumn, GridViewCellInfo> cells = new Dictionary<GridViewDataColumn, GridViewCellInfo>();
        bool selected, visible = true;

        public GridViewRowInfo(GridViewInfo viewInfo) { ViewInfo = viewInfo; ViewTemplate = viewInfo?.ViewTemplate; }
        internal GridViewRowInfo(GridViewTemplate template) { ViewTemplate = template; ViewInfo = template?.MasterViewInfo; }

        public GridViewInfo ViewInfo { get; }
        public GridViewTemplate ViewTemplate { get; internal set; }
        public GridViewCellInfoCollection Cells => new GridViewCellInfoCollection(this);
        public object DataBoundItem { get; internal set; }
        public object Tag { get; set; }
        string errorText;
        public string ErrorText { get => errorText; set { errorText = value; ViewTemplate?.Owner?.InvalidateRow(this); } }
        public int Height { get; set; } = 24;
        public bool IsExpanded { get; set; }
        public bool AllowResize { get; set; } = true;
        public bool IsPinned { get; set; }
        public GridViewRowInfo Parent { get; internal set; }

        /// <summary>Position among the template's rows; -1 when the row is not in the grid.</summary>
        public int Index => ViewTemplate == null ? -1 : ViewTemplate.Rows.IndexOf(this);

        public bool IsVisible
        {
            get => visible;
            set { visible = value; ViewTemplate?.Invalidate(); }
        }

        public bool IsSelected
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                ViewTemplate?.Owner?.OnRowSelectionSet(this);
            }
        }

        internal bool selectedSilently { get => selected; set => selected = value; }

        /// <summary>The rows of the child templates that belong to this row through the grid's relations.</summary>
        public IList<GridViewRowInfo> ChildRows => ViewTemplate?.Owner?.ChildRowsOf(this) ?? new List<GridViewRowInfo>();

        internal GridViewCellInfo Cell(GridViewDataColumn c)
        {
            if (!cells.TryGetValue(c, out var cell)) cells[c] = cell = new GridViewCellInfo(this, c);
            return cell;
        }

        internal object GetValue(GridViewDataColumn column)
        {
            if (DataBoundItem != null)
            {
                var pd = ViewTemplate?.Property(column);
                if (pd != null) return pd.GetValue(DataBoundItem);
            }
            return values.TryGetValue(column, out var v) ? v : null;
        }

        internal void SetValue(GridViewDataColumn column, object value)
        {
            var old = GetValue(column);
            value = column.Parse(value);
            if (Equals(old, value)) return;
            if (ViewTemplate != null && !ViewTemplate.RaiseRowsChanging(NotifyCollectionChangedAction.ItemChanging, new[] { this }, "Cells")) return;
            var pd = DataBoundItem == null ? null : ViewTemplate?.Property(column);
            if (pd != null)
            {
                if (pd.IsReadOnly) return;
                var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                object v = value;
                if (v == null && DataBoundItem is DataRowView) v = DBNull.Value;
                else if (v != null && !(v is DBNull) && !t.IsInstanceOfType(v))
                {
                    try { v = Convert.ChangeType(v, t, CultureInfo.CurrentCulture); } catch (Exception) { }
                }
                pd.SetValue(DataBoundItem, v);
            }
            else values[column] = value;
            ViewTemplate?.OnCellValueChanged(this, column);
        }

        internal void SetInitialValue(GridViewDataColumn column, object value) => values[column] = column.Parse(value);

        public void Delete() => ViewTemplate?.Rows.Remove(this);
        public void EnsureVisible() => ViewTemplate?.Owner?.EnsureVisible(this);
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
        internal GridViewDataRowInfo(GridViewTemplate template) : base(template) { }
    }

    /// <summary>The row at the bottom where the user types a new row.</summary>
    public class GridViewNewRowInfo : GridViewDataRowInfo
    {
        public GridViewNewRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
        internal GridViewNewRowInfo(GridViewTemplate template) : base(template) { }
    }

    /// <summary>A template's view of its rows; the grid hands it to the rows it makes.</summary>
    public class GridViewInfo
    {
        public GridViewInfo(GridViewTemplate template) { ViewTemplate = template; }
        public GridViewTemplate ViewTemplate { get; }
        public GridViewRowInfo CurrentRow => ViewTemplate.Owner?.CurrentRow;
        public IList<GridViewRowInfo> Rows => ViewTemplate.Rows;
        public IList<GridViewRowInfo> ChildRows => ViewTemplate.ChildRows;
    }

    public class GridViewRowCollection : IList<GridViewRowInfo>, IList
    {
        readonly List<GridViewRowInfo> list = new List<GridViewRowInfo>();
        readonly GridViewTemplate owner;
        internal GridViewRowCollection(GridViewTemplate owner) { this.owner = owner; }

        public int Count => list.Count;
        public bool IsReadOnly => false;
        public GridViewRowInfo this[int index] { get => list[index]; set => throw new NotSupportedException(); }

        /// <summary>Adds a row holding the values in the columns' order; on a bound grid the item goes to the data source.</summary>
        public GridViewDataRowInfo Add(params object[] values)
        {
            var row = owner.NewRowInfo();
            var cols = owner.Columns;
            if (owner.BoundList != null)
                return (GridViewDataRowInfo)owner.AddToSource(cols.Select((c, i) => new KeyValuePair<GridViewDataColumn, object>(c, values != null && i < values.Length ? values[i] : null)));
            if (values != null)
                for (int i = 0; i < values.Length && i < cols.Count; i++) row.SetInitialValue(cols[i], values[i]);
            Add(row);
            return row;
        }

        public void Add(GridViewRowInfo row) => Insert(list.Count, row);

        public GridViewDataRowInfo NewRow() => owner.NewRowInfo();

        public void AddRange(params GridViewRowInfo[] rows)
        {
            foreach (var r in rows) { r.ViewTemplate = owner; list.Add(r); }
            owner.OnRowsChanged(NotifyCollectionChangedAction.Add, rows, null);
        }

        public void Insert(int index, GridViewRowInfo row)
        {
            if (!owner.RaiseRowsChanging(NotifyCollectionChangedAction.Add, new[] { row })) return;
            row.ViewTemplate = owner;
            list.Insert(index, row);
            owner.OnRowsChanged(NotifyCollectionChangedAction.Add, new[] { row }, null);
        }

        /// <summary>Removes the row; a bound row's item leaves the data source too.</summary>
        public bool Remove(GridViewRowInfo row)
        {
            int i = list.IndexOf(row);
            if (i < 0) return false;
            RemoveAt(i);
            return true;
        }

        public void RemoveAt(int index)
        {
            var row = list[index];
            if (!owner.RaiseRowsChanging(NotifyCollectionChangedAction.Remove, new[] { row })) return;
            if (row.DataBoundItem != null && owner.BoundList != null)
            {
                owner.RemoveFromSource(row);
                return;
            }
            list.RemoveAt(index);
            if (row.IsSelected) row.IsSelected = false;
            owner.OnRowsChanged(NotifyCollectionChangedAction.Remove, new[] { row }, new[] { row });
        }

        public void Clear()
        {
            if (owner.BoundList != null)
            {
                foreach (var r in list.ToList()) owner.RemoveFromSource(r);
                return;
            }
            var old = list.ToArray();
            list.Clear();
            owner.OnRowsChanged(NotifyCollectionChangedAction.Reset, null, old);
        }

        public bool Contains(GridViewRowInfo row) => list.Contains(row);
        public int IndexOf(GridViewRowInfo row) => list.IndexOf(row);
        public void CopyTo(GridViewRowInfo[] array, int arrayIndex) => list.CopyTo(array, arrayIndex);
        public IEnumerator<GridViewRowInfo> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();

        internal void Reset(IEnumerable<GridViewRowInfo> rows) { list.Clear(); list.AddRange(rows); }
        internal void InsertSilently(int index, GridViewRowInfo row) { row.ViewTemplate = owner; list.Insert(index, row); }
        internal void RemoveSilently(GridViewRowInfo row) => list.Remove(row);

        object IList.this[int index] { get => list[index]; set => throw new NotSupportedException(); }
        bool IList.IsFixedSize => false;
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => list;
        int IList.Add(object value) { Add((GridViewRowInfo)value); return list.Count - 1; }
        bool IList.Contains(object value) => value is GridViewRowInfo r && list.Contains(r);
        int IList.IndexOf(object value) => value is GridViewRowInfo r ? list.IndexOf(r) : -1;
        void IList.Insert(int index, object value) => Insert(index, (GridViewRowInfo)value);
        void IList.Remove(object value) { if (value is GridViewRowInfo r) Remove(r); }
        void ICollection.CopyTo(Array array, int index) => ((ICollection)list).CopyTo(array, index);
    }

    // ---------------- templates ----------------

    /// <summary>Columns, rows and settings of one level of a grid.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        object dataSource;
        string dataMember;
        IList boundList;
        PropertyDescriptorCollection props;
        List<GridViewRowInfo> childRows;
        int updating;
        bool readOnly;

        public GridViewTemplate()
        {
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            MasterViewInfo = new GridViewInfo(this);
            FilterDescriptors.CollectionChanged += (s, e) => { Invalidate(); Owner?.OnFilterChanged(); };
            SortDescriptors.CollectionChanged += (s, e) => Invalidate();
            GroupDescriptors.CollectionChanged += (s, e) => Invalidate();
        }

        internal RadGridView owner;
        public RadGridView Owner => owner ?? Parent?.Owner;
        public GridViewTemplate Parent { get; internal set; }
        public GridViewInfo MasterViewInfo { get; }
        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        public SortDescriptorCollection SortDescriptors { get; } = new SortDescriptorCollection();
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();
        public GridViewTemplateCollection Templates => templates ?? (templates = new GridViewTemplateCollection(this));
        GridViewTemplateCollection templates;

        public string Caption { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public bool AllowAddNewRow { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;
        public bool AllowEditRow { get; set; } = true;
        public bool AllowCellContextMenu { get; set; } = true;
        public bool AllowColumnHeaderContextMenu { get; set; } = true;
        public bool AllowRowHeaderContextMenu { get; set; } = true;
        public bool AllowColumnChooser { get; set; } = true;
        public bool AllowColumnReorder { get; set; } = true;
        public bool AllowColumnResize { get; set; } = true;
        public bool AllowRowResize { get; set; } = true;
        public bool AllowDragToGroup { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool EnableSorting { get; set; } = true;
        public bool EnableGrouping { get; set; } = true;
        public bool EnableCustomGrouping { get; set; }
        public bool EnablePaging { get; set; }
        public int PageSize { get; set; } = 20;
        public bool AutoExpandGroups { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowRowHeaderColumn { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowFilteringRow { get; set; } = true;
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get; set; }
        public IGridViewDefinition ViewDefinition { get; set; } = new TableViewDefinition();

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; Owner?.OnColumnsChanged(this); }
        }

        /// <summary>The rows shown: those that pass the filters, in the sort descriptors' order.</summary>
        public IList<GridViewRowInfo> ChildRows => childRows ?? (childRows = ComputeChildRows());

        /// <summary>This template's data view: the rows shown.</summary>
        public GridDataView DataView => new GridDataView(this);

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; Bind(); }
        }

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value; if (dataSource != null) Bind(); }
        }

        internal IList BoundList => boundList;

        public void BeginInit() { updating++; }
        public void EndInit() { if (--updating <= 0) { updating = 0; OnColumnsChanged(); } }
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Invalidate(); OnColumnsChanged(); } }

        public void Refresh()
        {
            if (boundList != null) LoadRows();
            Invalidate();
            Owner?.RefreshView();
        }

        public void BestFitColumns() => Owner?.BestFitColumns(BestFitColumnMode.AllCells);
        public void BestFitColumns(BestFitColumnMode mode) => Owner?.BestFitColumns(mode);

        internal void Invalidate()
        {
            childRows = null;
            if (updating == 0) Owner?.RequestView();
        }

        internal void OnColumnsChanged()
        {
            props = null;
            if (updating == 0) Owner?.OnColumnsChanged(this);
        }

        internal PropertyDescriptor Property(GridViewDataColumn c)
        {
            if (boundList == null || string.IsNullOrEmpty(c.FieldName)) return null;
            if (props == null) props = ListBindingHelper.GetListItemProperties(boundList);
            return props.Find(c.FieldName, true);
        }

        internal GridViewDataRowInfo NewRowInfo() => new GridViewDataRowInfo(this);

        void Bind()
        {
            if (boundList is IBindingList old) old.ListChanged -= OnListChanged;
            boundList = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember ?? string.Empty) as IList;
            if (boundList == null && dataSource is IEnumerable e && !(dataSource is string))
                boundList = e.Cast<object>().ToList();
            props = null;
            if (boundList is IBindingList bl) bl.ListChanged += OnListChanged;
            if (boundList != null && AutoGenerateColumns) GenerateColumns();
            LoadRows();
            if (Owner != null && Owner.MasterTemplate == this) Owner.OnDataBound();
            OnColumnsChanged();
        }

        void GenerateColumns()
        {
            var pds = ListBindingHelper.GetListItemProperties(boundList);
            foreach (PropertyDescriptor pd in pds)
            {
                if (!pd.IsBrowsable) continue;
                if (Columns.Any(c => string.Equals(c.FieldName, pd.Name, StringComparison.OrdinalIgnoreCase))) continue;
                var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                if (typeof(IList).IsAssignableFrom(t) && t != typeof(byte[])) continue;
                GridViewDataColumn c =
                    t == typeof(bool) ? new GridViewCheckBoxColumn(pd.Name) :
                    t == typeof(DateTime) ? new GridViewDateTimeColumn(pd.Name) :
                    t == typeof(decimal) || t == typeof(double) || t == typeof(float) ? new GridViewDecimalColumn(pd.Name) :
                    typeof(Image).IsAssignableFrom(t) || t == typeof(byte[]) ? new GridViewImageColumn(pd.Name) :
                    (GridViewDataColumn)new GridViewTextBoxColumn(pd.Name);
                c.DataType = pd.PropertyType;
                if (!string.IsNullOrEmpty(pd.DisplayName)) c.HeaderText = pd.DisplayName;
                c.ReadOnly = pd.IsReadOnly;
                Columns.AddSilently(c);
            }
        }

        void LoadRows()
        {
            var oldRows = new Dictionary<object, GridViewRowInfo>();
            foreach (var r in Rows) if (r.DataBoundItem != null && !oldRows.ContainsKey(r.DataBoundItem)) oldRows[r.DataBoundItem] = r;
            var rows = new List<GridViewRowInfo>();
            if (boundList != null)
                foreach (var item in boundList)
                {
                    if (item == null) continue;
                    if (oldRows.TryGetValue(item, out var r)) oldRows.Remove(item);
                    else r = new GridViewDataRowInfo(this) { DataBoundItem = item };
                    rows.Add(r);
                }
            Rows.Reset(rows);
            Invalidate();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    {
                        var item = e.NewIndex >= 0 && e.NewIndex < boundList.Count ? boundList[e.NewIndex] : null;
                        if (item == null) { LoadRows(); break; }
                        if (Rows.Any(r => ReferenceEquals(r.DataBoundItem, item))) break;
                        var row = new GridViewDataRowInfo(this) { DataBoundItem = item };
                        Rows.InsertSilently(Math.Min(e.NewIndex, Rows.Count), row);
                        OnRowsChanged(NotifyCollectionChangedAction.Add, new[] { row }, null);
                        break;
                    }
                case ListChangedType.ItemDeleted:
                    {
                        var present = new HashSet<object>(boundList.Cast<object>());
                        var gone = Rows.Where(r => r.DataBoundItem != null && !present.Contains(r.DataBoundItem)).ToArray();
                        foreach (var r in gone) { Rows.RemoveSilently(r); if (r.IsSelected) r.IsSelected = false; }
                        if (gone.Length > 0) OnRowsChanged(NotifyCollectionChangedAction.Remove, gone, gone);
                        break;
                    }
                case ListChangedType.ItemChanged:
                    {
                        var item = e.NewIndex >= 0 && e.NewIndex < boundList.Count ? boundList[e.NewIndex] : null;
                        var row = Rows.FirstOrDefault(r => ReferenceEquals(r.DataBoundItem, item));
                        if (row != null) Owner?.InvalidateRow(row);
                        if (FilterDescriptors.Count > 0 || SortDescriptors.Count > 0) Invalidate();
                        break;
                    }
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    props = null;
                    if (AutoGenerateColumns) GenerateColumns();
                    OnColumnsChanged();
                    break;
                default:
                    LoadRows();
                    OnRowsChanged(NotifyCollectionChangedAction.Reset, null, null);
                    break;
            }
        }

        /// <summary>Adds an item with the given values to the bound list and gives back its row.</summary>
        internal GridViewRowInfo AddToSource(IEnumerable<KeyValuePair<GridViewDataColumn, object>> values)
        {
            object item;
            if (boundList is IBindingList bl && bl.AllowNew) item = bl.AddNew();
            else
            {
                var t = ListBindingHelper.GetListItemType(boundList);
                item = Activator.CreateInstance(t);
                boundList.Add(item);
            }
            var row = Rows.FirstOrDefault(r => ReferenceEquals(r.DataBoundItem, item));
            if (row == null)
            {
                row = new GridViewDataRowInfo(this) { DataBoundItem = item };
                Rows.InsertSilently(Rows.Count, row);
            }
            foreach (var kv in values)
            {
                var pd = Property(kv.Key);
                if (pd == null || pd.IsReadOnly || kv.Value == null) continue;
                var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                object v = kv.Value;
                if (!t.IsInstanceOfType(v)) { try { v = Convert.ChangeType(v, t, CultureInfo.CurrentCulture); } catch (Exception) { } }
                pd.SetValue(item, v);
            }
            if (item is IEditableObject eo) eo.EndEdit();
            if (boundList is ICancelAddNew can) can.EndNew(boundList.IndexOf(item));
            if (!(boundList is IBindingList)) OnRowsChanged(NotifyCollectionChangedAction.Add, new[] { row }, null);
            return row;
        }

        internal void RemoveFromSource(GridViewRowInfo row)
        {
            var item = row.DataBoundItem;
            if (item is DataRowView drv) drv.Delete();
            else boundList.Remove(item);
            if (!(boundList is IBindingList) && Rows.Contains(row))
            {
                Rows.RemoveSilently(row);
                OnRowsChanged(NotifyCollectionChangedAction.Remove, new[] { row }, new[] { row });
            }
        }

        /// <summary>
        /// Grouping and paging are not applied here: this method reads neither the group
        /// descriptors nor EnablePaging or PageSize, so the list holds only the filtered and sorted
        /// data rows. In Telerik, grouping adds group rows to ChildRows, and with paging on,
        /// ChildRows holds only the current page.
        /// </summary>
        List<GridViewRowInfo> ComputeChildRows()
        {
            IEnumerable<GridViewRowInfo> rows = Rows.Where(r => r.IsVisible);
            var filters = FilterDescriptors.ToList();
            if (filters.Count > 0)
            {
                // Because any is never set to true, every filter must match, and a filter whose
                // column is not found counts as a match. This method does not read the
                // collection's LogicalOperator, which Telerik uses to join filters with Or.
                bool any = false;
                rows = rows.Where(r =>
                {
                    foreach (var f in filters)
                    {
                        var col = Columns[f.PropertyName] ?? Columns.FirstOrDefault(c => string.Equals(c.FieldName, f.PropertyName, StringComparison.OrdinalIgnoreCase));
                        bool ok = col == null || f.Matches(r.GetValue(col));
                        if (any && ok) return true;
                        if (!any && !ok) return false;
                    }
                    return !any;
                });
            }
            var list = rows.ToList();
            var sorts = SortDescriptors.ToList();
            if (sorts.Count > 0)
            {
                var keyed = list.Select((r, i) => new { r, i }).ToList();
                keyed.Sort((a, b) =>
                {
                    foreach (var s in sorts)
                    {
                        var col = Columns[s.PropertyName];
                        if (col == null) continue;
                        int c = CompareValues(a.r.GetValue(col), b.r.GetValue(col));
                        if (c != 0) return s.Direction == ListSortDirection.Ascending ? c : -c;
                    }
                    return a.i.CompareTo(b.i);
                });
                list = keyed.Select(k => k.r).ToList();
            }
            return list;
        }

        static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : na ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        internal bool RaiseRowsChanging(NotifyCollectionChangedAction action, IList rows, string propertyName = null)
        {
            var g = Owner;
            if (g == null) return true;
            var e = new GridViewCollectionChangingEventArgs(this, action, rows, action == NotifyCollectionChangedAction.Remove ? rows : null, propertyName);
            g.OnRowsChanging(e);
            return !e.Cancel;
        }

        internal void OnRowsChanged(NotifyCollectionChangedAction action, IList newItems, IList oldItems)
        {
            Invalidate();
            Owner?.OnRowsChanged(new GridViewCollectionChangedEventArgs(this, action, newItems ?? (action == NotifyCollectionChangedAction.Remove ? oldItems : null), oldItems));
        }

        internal void OnCellValueChanged(GridViewRowInfo row, GridViewDataColumn column)
        {
            if (FilterDescriptors.Count > 0 || SortDescriptors.Count > 0) childRows = null;
            Owner?.OnCellValueChanged(row, column);
        }
    }

    public class MasterGridViewTemplate : GridViewTemplate { }

    public class GridViewTemplateCollection : Collection<GridViewTemplate>
    {
        readonly GridViewTemplate owner;
        internal GridViewTemplateCollection(GridViewTemplate owner) { this.owner = owner; }
        protected override void InsertItem(int index, GridViewTemplate item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    /// <summary>The rows of a template as shown.</summary>
    public class GridDataView
    {
        readonly GridViewTemplate template;
        internal GridDataView(GridViewTemplate template) { this.template = template; }
        public IList<GridViewRowInfo> Items => template.ChildRows;
        /// <summary>The view's index of rows shown.</summary>
        public GridDataView Indexer => this;
        public int Count => template.ChildRows.Count;
        public void Refresh() => template.Refresh();
    }

    /// <summary>Links rows of a child template to a parent row through equal column values.</summary>
    public class GridViewRelation
    {
        public GridViewRelation() { }
        public GridViewRelation(GridViewTemplate parent) { ParentTemplate = parent; }
        public GridViewRelation(GridViewTemplate parent, GridViewTemplate child) { ParentTemplate = parent; ChildTemplate = child; }
        public GridViewTemplate ParentTemplate { get; set; }
        public GridViewTemplate ChildTemplate { get; set; }
        public List<string> ParentColumnNames { get; } = new List<string>();
        public List<string> ChildColumnNames { get; } = new List<string>();
        internal bool SelfReference;
    }

    public class GridViewRelationCollection : Collection<GridViewRelation>
    {
        /// <summary>Rows of the template nest under the row whose parent column equals their child column.</summary>
        public void AddSelfReference(GridViewTemplate template, string parentColumnName, string childColumnName)
        {
            var r = new GridViewRelation(template, template) { SelfReference = true };
            r.ParentColumnNames.Add(parentColumnName);
            r.ChildColumnNames.Add(childColumnName);
            Add(r);
        }
    }

    // ---------------- event arguments ----------------

    public class GridViewCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        public GridViewCollectionChangedEventArgs(GridViewTemplate template, NotifyCollectionChangedAction action, IList newItems, IList oldItems, string propertyName = null)
            : base(action, newItems, oldItems, propertyName: propertyName) { GridViewTemplate = template; }
        public GridViewTemplate GridViewTemplate { get; }
    }
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    public class GridViewCollectionChangingEventArgs : CancelEventArgs
    {
        public GridViewCollectionChangingEventArgs(GridViewTemplate template, NotifyCollectionChangedAction action, IList newItems, IList oldItems, string propertyName = null)
        { GridViewTemplate = template; Action = action; NewItems = newItems; OldItems = oldItems; PropertyName = propertyName; }
        public string PropertyName { get; }
        public GridViewTemplate GridViewTemplate { get; }
        public NotifyCollectionChangedAction Action { get; }
        public IList NewItems { get; }
        public IList OldItems { get; }
    }
    public delegate void GridViewCollectionChangingEventHandler(object sender, GridViewCollectionChangingEventArgs e);

    public class GridViewCellEventArgsBase : EventArgs
    {
        public GridViewCellEventArgsBase(GridViewRowInfo row, GridViewColumn column) { Row = row; Column = column; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }

    public class GridViewCellEventArgs : GridViewCellEventArgsBase
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, Control activeEditor) : base(row, column) { ActiveEditor = activeEditor; }
        public Control ActiveEditor { get; }
        public object Value => Row != null && Column is GridViewDataColumn c ? Row.Cells[c]?.Value : null;
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewCellCancelEventArgs : CancelEventArgs
    {
        public GridViewCellCancelEventArgs(GridViewRowInfo row, GridViewColumn column) { Row = row; Column = column; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }

    public class CellValidatingEventArgs : GridViewCellCancelEventArgs
    {
        public CellValidatingEventArgs(GridViewRowInfo row, GridViewColumn column, object value, object oldValue) : base(row, column) { Value = value; OldValue = oldValue; }
        public object Value { get; }
        public object OldValue { get; }
    }
    public delegate void CellValidatingEventHandler(object sender, CellValidatingEventArgs e);

    public class GridViewRowEventArgs : EventArgs
    {
        public GridViewRowEventArgs(GridViewRowInfo row) { Row = row; }
        public GridViewRowInfo Row { get; }
    }
    public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);

    public class RowValidatingEventArgs : CancelEventArgs
    {
        public RowValidatingEventArgs(GridViewRowInfo row) { Row = row; }
        public GridViewRowInfo Row { get; }
    }
    public delegate void RowValidatingEventHandler(object sender, RowValidatingEventArgs e);

    public class GridViewClipboardEventArgs : CancelEventArgs
    {
        public GridViewClipboardEventArgs(bool cancel, DataObject dataObject, string format, GridViewTemplate template) : base(cancel)
        { DataObject = dataObject; Format = format; Template = template; }
        public DataObject DataObject { get; }
        public string Format { get; }
        public GridViewTemplate Template { get; }
    }
    public delegate void GridViewClipboardEventHandler(object sender, GridViewClipboardEventArgs e);

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The provider argument is dropped in this stub; Telerik keeps it and exposes it as
        /// ContextMenuProvider.
        /// </summary>
        public ContextMenuOpeningEventArgs(object provider, RadDropDownMenu menu) { ContextMenu = menu; }
        public RadDropDownMenu ContextMenu { get; set; }
    }
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    // ---------------- visual elements handed to formatting events ----------------

    /// <summary>An element with text, fill and border, as set by formatting handlers.</summary>
    public class LightVisualElement : VisualElement
    {
        public static readonly RadProperty DrawFillProperty = new RadProperty("DrawFill");
        public static readonly RadProperty GradientStyleProperty = new RadProperty("GradientStyle");
        public static readonly RadProperty TextAlignmentProperty = new RadProperty("TextAlignment");
        public bool DrawFill { get => Get(DrawFillProperty, false); set => Set(DrawFillProperty, value); }
        public GradientStyles GradientStyle { get => Get(GradientStyleProperty, GradientStyles.Solid); set => Set(GradientStyleProperty, value); }
        public ContentAlignment TextAlignment { get => Get(TextAlignmentProperty, ContentAlignment.MiddleLeft); set => Set(TextAlignmentProperty, value); }
        public Color BackColor2 { get; set; }
        public Image Image { get; set; }
        public bool TextWrap { get; set; }
        public string ToolTipText { get; set; }
        internal bool IsDrawFillSet => IsSet(DrawFillProperty);
        internal bool HasBackColor => IsSet(BackColorProperty);
        internal bool HasForeColor => IsSet(ForeColorProperty);
        internal bool HasFont => IsSet(FontProperty);
        internal bool HasTextAlignment => IsSet(TextAlignmentProperty);
    }

    public class GridCellElement : LightVisualElement
    {
        public GridViewColumn ColumnInfo { get; internal set; }
        public GridViewRowInfo RowInfo { get; internal set; }
        public object Value { get; internal set; }
        public bool IsSelected { get; internal set; }
        internal void SetText(string text) => Text = text;
    }

    public class GridDataCellElement : GridCellElement { }
    public class GridHeaderCellElement : GridCellElement { }

    public class GridRowElement : LightVisualElement
    {
        public GridViewRowInfo RowInfo { get; internal set; }
        public bool IsSelected { get; internal set; }
    }
    public class GridDataRowElement : GridRowElement { }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cell) { CellElement = cell; }
        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewColumn Column => CellElement.ColumnInfo;
    }
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class RowFormattingEventArgs : EventArgs
    {
        public RowFormattingEventArgs(GridRowElement row) { RowElement = row; }
        public GridRowElement RowElement { get; }
    }
    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
}
