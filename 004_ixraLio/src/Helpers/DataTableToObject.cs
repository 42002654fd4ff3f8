/*
 * Converts between DataTable rows and lists of plain objects by matching public property names to
 * column names. DataTableToList builds one T per row, optionally reading a property from a
 * differently named column given by Names pairs, and ToDataTable goes the other way with one
 * column per property. Errors in DataTableToList are not thrown but recorded in the shared ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace ixraLio.Helpers
{
    public static class DataTableToObject
    {
        /// <summary>
        /// Cleared at the start of each DataTableToList call and overwritten by each error, so
        /// afterwards it holds only the last failure.
        /// </summary>
        public static string ErrMsg { get; set; } = string.Empty;

        public class Names
        {
            public string Old { get; set; }
            public string New { get; set; }
        }

        public static List<T> DataTableToList<T>(this DataTable table, List<Names> columns = null) where T : new()
        {
            ErrMsg = string.Empty;
            List<T> list = new List<T>();
            try
            {
                // Nullable property types are reduced to their underlying type so
                // Convert.ChangeType targets int rather than int?.
                var typeProperties = typeof(T).GetProperties().Select(propertyInfo => new
                {
                    PropertyInfo = propertyInfo,
                    Type = Nullable.GetUnderlyingType(propertyInfo.PropertyType)
                    ?? propertyInfo.PropertyType
                }).ToList();

                foreach (var row in table.Rows.Cast<DataRow>())
                {
                    try
                    {
                        T obj = new T();
                        foreach (var typeProperty in typeProperties)
                        {
                            Names NameInDB = null;
                            if (columns != null)
                            {
                                // An entry whose New equals the property name redirects the lookup
                                // to column Old; with duplicates the first entry wins.
                                NameInDB = columns.Where(p => p.New == typeProperty.PropertyInfo.Name).FirstOrDefault();
                            }

                            var name = typeProperty.PropertyInfo.Name;
                            if (NameInDB != null) { name = NameInDB.Old; }

                            var value = row[name];
                            var safeValue = (value == null || DBNull.Value.Equals(value))
                                ? null
                                : Convert.ChangeType(value, typeProperty.Type);

                            typeProperty.PropertyInfo.SetValue(obj, safeValue, null);
                        }
                        list.Add(obj);
                    }
                    catch (Exception exc)
                    {
                        // A row with a missing column or failed conversion is left out of the list
                        // and the loop moves on to the next row.
                        ErrMsg = string.Format("Błąd w wierszu przekształcającym tabele. Opis : {0}{1}{1}{2} ", exc.Message, Environment.NewLine, exc.StackTrace);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrMsg = string.Format("Błąd przy przekszatałceniu tabeli. Opis : {0}{1}{1}{2}", exc.Message, Environment.NewLine, exc.StackTrace);
            }

            return list;
        }

      public static DataTable ToDataTable<T>(this IList<T> data)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));

            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in props)
            {
                table.Columns.Add(prop.Name,
                Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }

            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in props)
                {
                    // Null property values become DBNull; an empty list yields a table with
                    // columns but no rows.
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
