// Stand-in for Telerik UI for WinForms, namespace Telerik.WinControls.Data: the sort, filter and group
// descriptors a grid is given, their collections, and the collection-changed notifications the grid
// raises. Filters are evaluated for real on the grid's cell values. Written from the program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Telerik.WinControls.Data
{
    public enum NotifyCollectionChangedAction { Add, Remove, Replace, Move, Reset, Batch, ItemChanging, ItemChanged }

    public class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedAction Action { get; }
        public IList NewItems { get; }
        public IList OldItems { get; }
        public string PropertyName { get; }
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems = null, IList oldItems = null, string propertyName = null)
        {
            Action = action; NewItems = newItems; OldItems = oldItems; PropertyName = propertyName;
        }
    }

    /// <summary>A collection that tells its owner each time it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        /// <summary>
        /// In this stub the event carries EventArgs.Empty, with no action, new items or old items.
        /// Telerik's descriptor collections raise NotifyCollectionChangedEventArgs that say what
        /// changed.
        /// </summary>
        public event EventHandler CollectionChanged;
        protected void Notify() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        public void AddRange(params T[] items) { foreach (var i in items) Items.Add(i); Notify(); }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); Notify(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Notify(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Notify(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Notify(); }
        protected override void ClearItems() { base.ClearItems(); Notify(); }
    }

    public class SortDescriptor
    {
        public SortDescriptor() { }
        public SortDescriptor(string propertyName, ListSortDirection direction) { PropertyName = propertyName; Direction = direction; }
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public class SortDescriptorCollection : NotifyingCollection<SortDescriptor>
    {
        public void Add(string propertyName, ListSortDirection direction) => Add(new SortDescriptor(propertyName, direction));
        public bool Contains(string propertyName) => this.Any(d => string.Equals(d.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase));
        public void Remove(string propertyName) { foreach (var d in this.Where(d => d.PropertyName == propertyName).ToList()) Remove(d); }
    }

    public class GroupDescriptor
    {
        public GroupDescriptor() { }
        public GroupDescriptor(string propertyName) { GroupNames.Add(new SortDescriptor(propertyName, ListSortDirection.Ascending)); }
        public SortDescriptorCollection GroupNames { get; } = new SortDescriptorCollection();
        public string Format { get; set; }
    }

    public class GroupDescriptorCollection : NotifyingCollection<GroupDescriptor>
    {
        public void Add(string propertyName, ListSortDirection direction) => Add(new GroupDescriptor { GroupNames = { new SortDescriptor(propertyName, direction) } });
    }

    public enum FilterOperator
    {
        None, IsLike, IsNotLike, IsLessThan, IsLessThanOrEqualTo, IsEqualTo, IsNotEqualTo, IsGreaterThanOrEqualTo, IsGreaterThan,
        StartsWith, EndsWith, Contains, NotContains, IsNull, IsNotNull, IsContainedIn, IsNotContainedIn, IsIn, IsNotIn
    }

    /// <summary>One condition on a column's value.</summary>
    public class FilterDescriptor
    {
        public FilterDescriptor() { }
        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        {
            PropertyName = propertyName; Operator = filterOperator; Value = value;
        }
        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
        /// <summary>Set when the condition was typed in the grid's filter row.</summary>
        public bool IsFilterEditor { get; set; }

        static string Text(object v) => v == null || v is DBNull ? string.Empty : Convert.ToString(v, CultureInfo.CurrentCulture);

        static int Compare(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            try
            {
                if (a is IComparable ca)
                {
                    var bb = b.GetType() == a.GetType() ? b : Convert.ChangeType(b, a.GetType(), CultureInfo.CurrentCulture);
                    return ca.CompareTo(bb);
                }
            }
            catch (Exception) { }
            return string.Compare(Text(a), Text(b), StringComparison.CurrentCultureIgnoreCase);
        }

        static IEnumerable<object> Set(object v) => v is IEnumerable e && !(v is string) ? e.Cast<object>() : new[] { v };

        /// <summary>Whether a cell value meets the condition.</summary>
        public virtual bool Matches(object cell)
        {
            string t = Text(cell), f = Text(Value);
            switch (Operator)
            {
                case FilterOperator.None: return true;
                case FilterOperator.IsEqualTo: return Compare(cell, Value) == 0;
                case FilterOperator.IsNotEqualTo: return Compare(cell, Value) != 0;
                case FilterOperator.IsLessThan: return Compare(cell, Value) < 0;
                case FilterOperator.IsLessThanOrEqualTo: return Compare(cell, Value) <= 0;
                case FilterOperator.IsGreaterThan: return Compare(cell, Value) > 0;
                case FilterOperator.IsGreaterThanOrEqualTo: return Compare(cell, Value) >= 0;
                case FilterOperator.StartsWith: return t.StartsWith(f, StringComparison.CurrentCultureIgnoreCase);
                case FilterOperator.EndsWith: return t.EndsWith(f, StringComparison.CurrentCultureIgnoreCase);
                case FilterOperator.Contains:
                case FilterOperator.IsLike: return t.IndexOf(f, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case FilterOperator.NotContains:
                case FilterOperator.IsNotLike: return t.IndexOf(f, StringComparison.CurrentCultureIgnoreCase) < 0;
                case FilterOperator.IsNull: return cell == null || cell is DBNull;
                case FilterOperator.IsNotNull: return !(cell == null || cell is DBNull);
                case FilterOperator.IsIn:
                case FilterOperator.IsContainedIn: return Set(Value).Any(v => Compare(cell, v) == 0);
                case FilterOperator.IsNotIn:
                case FilterOperator.IsNotContainedIn: return !Set(Value).Any(v => Compare(cell, v) == 0);
                default: return true;
            }
        }
    }

    public class FilterDescriptorCollection : NotifyingCollection<FilterDescriptor>
    {
        public void Add(string propertyName, FilterOperator filterOperator, object value) => Add(new FilterDescriptor(propertyName, filterOperator, value));
        public bool Contains(string propertyName) => this.Any(d => string.Equals(d.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase));
        public void Remove(string propertyName) { foreach (var d in this.Where(d => d.PropertyName == propertyName).ToList()) Remove(d); }
    }
}
