using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace lormeVan
{
    public static class DataTableExtensions
    {
        /// <summary>
        /// One T a row: each column sets the writable property of the same name (case ignored),
        /// converted to its type (a nullable takes its underlying type); NULL leaves the default.
        /// Columns with no such property are skipped.
        /// </summary>
        public static IEnumerable<T> SelectRecords<T>(this DataTable table) where T : new()
        {
            List<T> records = new List<T>();
            if (table == null)
                return records;
            List<KeyValuePair<DataColumn, PropertyInfo>> map = new List<KeyValuePair<DataColumn, PropertyInfo>>();
            foreach (DataColumn column in table.Columns)
            {
                PropertyInfo property = typeof(T).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite)
                    map.Add(new KeyValuePair<DataColumn, PropertyInfo>(column, property));
            }
            foreach (DataRow row in table.Rows)
            {
                T record = new T();
                foreach (var m in map)
                {
                    object value = row[m.Key];
                    if (value == null || value == DBNull.Value)
                        continue;
                    Type target = Nullable.GetUnderlyingType(m.Value.PropertyType) ?? m.Value.PropertyType;
                    m.Value.SetValue(record, target.IsInstanceOfType(value) ? value : Convert.ChangeType(value, target));
                }
                records.Add(record);
            }
            return records;
        }
    }
}
