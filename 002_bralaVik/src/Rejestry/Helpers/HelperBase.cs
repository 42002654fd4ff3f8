/*
 * Keeps the public properties of any object in step with rows of the sklepy_ustawienia table,
 * using reflection and a list of maps that pair a row name (DBName) with a property name. Rows are
 * chosen by a path (Rejestry) and, when IdUstawienia is set, by shop. Open reads the rows, decodes
 * each stored value and converts it through SetValue by the map's TypeValue. Save encodes the
 * property values, bulk-updates the rows that changed and bulk-inserts the missing ones.
 * CopyOriginSet fills an empty path from another path. Each of these first runs EnsureSchema,
 * which adds the su_DisplayName column once per connection string in the process.
 */
using bralaVik.model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;

namespace bralaVik.Rejestry.Helpers
{
    public class HelperBase
    {
        /// <summary>
        /// Connection strings whose schema step has already run. The set is static, so it is shared
        /// by every caller in the process and is only touched under _schemaLock.
        /// </summary>
        private static readonly HashSet<string> _schemaEnsured = new HashSet<string>();
        private static readonly object _schemaLock = new object();

        /// <summary>
        /// Parameters shared by Open, Save and CopyOriginSet. A null IdUstawienia means rows are
        /// matched by path alone, across every shop. RejestryOrigin is read only by CopyOriginSet.
        /// </summary>
        internal class Input
        {
            internal List<HelpersRejestry.MapRegistry> Maps { get; set; } = new List<HelpersRejestry.MapRegistry>();
            internal string ConnStr { get; set; }
            internal int? IdUstawienia { get; set; }
            internal string Rejestry { get; set; }
            internal string RejestryOrigin { get; set; }
        }

        /// <summary>
        /// Runs the column check at most once per connection string. The check and the add both
        /// happen inside the lock, so concurrent callers with the same string cannot both run the
        /// ALTER.
        /// </summary>
        private static void EnsureSchema(modelRegistry db, string connStr)
        {
            lock (_schemaLock)
            {
                if (_schemaEnsured.Contains(connStr)) return;
                try
                {
                    // The COL_LENGTH guard makes the statement a no-op when the column already
                    // exists. Any exception it throws is swallowed.
                    db.Database.ExecuteSqlCommand("IF COL_LENGTH('sklepy_ustawienia','su_DisplayName') IS NULL ALTER TABLE sklepy_ustawienia ADD su_DisplayName NVARCHAR(200) NULL;");
                }
                catch
                {
                }
                // The connection string is recorded even when the command threw, so the statement
                // is not tried again in this process.
                _schemaEnsured.Add(connStr);
            }
        }

        /// <summary>
        /// Copies every row under RejestryOrigin to Rejestry, keeping name and value. This only
        /// happens when Rejestry has no rows yet; if even one row exists, nothing is copied.
        /// </summary>
        internal static void CopyOriginSet(Input input)
        {
            using (var db = new modelRegistry(input.ConnStr))
            {
                EnsureSchema(db, input.ConnStr);
                var check = db.sklepy_ustawienias.Where(a => a.su_Path == input.Rejestry);
                if (input.IdUstawienia.HasValue) check = check.Where(a => a.su_Sklep == input.IdUstawienia.Value);
                var setting = check.ToList();
                var counter = setting.Count;
                if (counter == 0)
                {
                    var queryOrigin = db.sklepy_ustawienias.Where(a => a.su_Path == input.RejestryOrigin);
                    if (input.IdUstawienia.HasValue) queryOrigin = queryOrigin.Where(a => a.su_Sklep == input.IdUstawienia.Value);

                    var settingOrigin = queryOrigin.ToList();
                    var listNewSetting = new List<sklepy_ustawienia>();
                    foreach (var item in settingOrigin)
                    {
                        // When IdUstawienia is null, each copy keeps its source row's shop, so
                        // rows of several shops are copied together.
                        var newSetting = new sklepy_ustawienia
                        {
                            su_Name = item.su_Name,
                            su_Path = input.Rejestry,
                            su_Sklep = input.IdUstawienia ?? item.su_Sklep,
                            su_Value = item.su_Value
                        };
                        listNewSetting.Add(newSetting);
                    }
                    db.BulkInsert(listNewSetting);
                }
            }
        }

        internal static void Open(Input input, object RegistryClass)
        {
            using (var db = new modelRegistry(input.ConnStr))
            {
                EnsureSchema(db, input.ConnStr);
                // Starts as a copy of all maps. Every map that matches a stored row is removed, so
                // afterwards it holds only the maps with no row.
                var listRemoveMap = new List<HelpersRejestry.MapRegistry>();
                foreach (var map in input.Maps)
                {
                    listRemoveMap.Add(map);
                }
                var check = db.sklepy_ustawienias.Where(a => a.su_Path == input.Rejestry);
                if (input.IdUstawienia.HasValue) check = check.Where(a => a.su_Sklep == input.IdUstawienia.Value);
                var setting = check.ToList();
                foreach (var item in setting)
                {
                    // Only the first map with this DBName is matched. A second map with the same
                    // DBName stays in listRemoveMap and later gets the empty default.
                    var getmap = input.Maps.Where(a => a.DBName == item.su_Name).FirstOrDefault();
                    if (getmap != null)
                    {
                        // The stored text is decoded with the map's Koduj and WithOutTrim flags
                        // before SetValue converts it to the property's type.
                        var valuedata = HelpersRejestry.Decode(item.su_Value, getmap.Koduj, getmap.WithOutTrim);
                        listRemoveMap.Remove(getmap);
                        // Properties are matched by exact, case-sensitive name. A map whose
                        // property does not exist is still removed from listRemoveMap, so it is
                        // silently skipped.
                        var properties = (from a in RegistryClass.GetType().GetProperties() where a.Name == getmap.Name select a).FirstOrDefault();
                        if (properties != null)
                        {
                            SetValue(getmap, properties, valuedata, RegistryClass);
                        }
                    }
                }
                if (listRemoveMap.Count > 0)
                {
                    foreach (var map in listRemoveMap)
                    {
                        var properties = (from a in RegistryClass.GetType().GetProperties() where a.Name == map.Name select a).FirstOrDefault();
                        if (properties != null)
                        {
                            // ReservationType has no row of its own and is derived from three flag
                            // rows. The result is the highest level whose flag is "true" (any
                            // case), whatever order the rows come in. For example, SubRezerwuj and
                            // SubRezerwujCzesciowoDostawe both true: 2 is set, and SubRezerwuj
                            // leaves it at 2 because select is no longer 0. SubRezerwujDostawe
                            // true gives 3. No true flag gives 0.
                            if (map.Name == "ReservationType")
                            {
                                var select = 0;
                                string[] reserveOption = { "SubRezerwujDostawe", "SubRezerwujCzesciowoDostawe", "SubRezerwuj" };
                                foreach (var item in (from a in setting where reserveOption.Contains(a.su_Name) select a).ToList())
                                {
                                    var mapReserveOption = (from a in input.Maps where a.DBName == item.su_Name select a).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(item.su_Value) && item.su_Value.ToLower() == "true")
                                    {
                                        switch (item.su_Name)
                                        {
                                            case "SubRezerwujDostawe":
                                                select = 3;
                                                break;
                                            case "SubRezerwujCzesciowoDostawe":
                                                select = select < 2 ? 2 : select;
                                                break;
                                            case "SubRezerwuj":
                                                select = select == 0 ? 1 : select;
                                                break;
                                        }
                                    }
                                }
                                // The level is passed as text so SetValue converts it by the map's
                                // TypeValue, the same as a stored value.
                                SetValue(map, properties, select.ToString(), RegistryClass);
                            }
                            else
                            {
                                // A map with no row gets the conversion of "". That gives decimal
                                // 0, int or long 0, bool false, string "", an empty List<string>,
                                // a List<int> holding a single 0, and DateTime.MinValue for
                                // DateTime?.
                                SetValue(map, properties, string.Empty, RegistryClass);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the object has no public property with that exact name.
        /// </summary>
        internal static PropertyInfo GetProp(string propName, object RegistryClass)
        {
            var properties = (from a in RegistryClass.GetType().GetProperties() where a.Name == propName select a).FirstOrDefault();
            return properties;
        }

        /// <summary>
        /// Returns null both when the property is missing and when its getter throws, so a caller
        /// cannot tell these apart from a real null value.
        /// </summary>
        internal static object GetValue(string propName, object RegistryClass)
        {
            try
            {
                var properties = (from a in RegistryClass.GetType().GetProperties() where a.Name == propName select a).FirstOrDefault();
                if (properties != null)
                {
                    return properties.GetValue(RegistryClass);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a new T, which needs a public parameterless constructor, from the maps whose Name
        /// contains prefix. Each value goes into the T property whose name is the map Name with
        /// prefix removed. For example, prefix "Smtp" with map Name "SmtpHost" copies
        /// RegistryClass.SmtpHost into T.Host. Contains matches anywhere in the name and Replace
        /// removes every occurrence.
        /// </summary>
        internal static T GetValues<T>(List<HelpersRejestry.MapRegistry> maps, string prefix, object RegistryClass)
        {
            T obj = (T)Activator.CreateInstance(typeof(T));
            foreach (var item in (from a in maps where a.Name.Contains(prefix) select a).ToList())
            {
                var properties = (from a in RegistryClass.GetType().GetProperties() where a.Name == item.Name select a).FirstOrDefault();
                var propertyToSet = (from a in obj.GetType().GetProperties() where a.Name == item.Name.Replace(prefix, string.Empty) select a).FirstOrDefault();
                if (properties != null && propertyToSet != null)
                {
                    propertyToSet.SetValue(obj, properties.GetValue(RegistryClass));
                }
            }
            return obj;
        }

        /// <summary>
        /// Converts text by TypeValue and assigns it to the property. An unknown TypeValue leaves
        /// the property unchanged. A null currentValue gives false for bool, null for DateTime?,
        /// and throws for the list cases.
        /// </summary>
        internal static void SetValue(HelpersRejestry.MapRegistry getMap, PropertyInfo xValue, string currentValue, object RegistryClass)
        {
            switch (getMap.TypeValue)
            {
                case "decimal":
                    decimal dec = 0m;
                    // The parse uses the current culture. Text that does not parse stores 0m.
                    if (decimal.TryParse(currentValue, out dec)) xValue.SetValue(RegistryClass, dec);
                    else xValue.SetValue(RegistryClass, 0m);
                    break;
                case "DateTime?":
                    if (currentValue != null)
                    {
                        var dateTime = DateTime.Now;
                        // On failure TryParse writes DateTime.MinValue into dateTime, so the
                        // DateTime.Now start value is never what gets stored.
                        DateTime.TryParse(currentValue, out dateTime);
                        xValue.SetValue(RegistryClass, dateTime);
                    }
                    else xValue.SetValue(RegistryClass, null);
                    break;
                case "string":
                    xValue.SetValue(RegistryClass, currentValue);
                    break;
                case "bool":
                    try
                    {
                        // Only "true", in any letter case, gives true. A null value throws in
                        // ToLower, which the catch turns into false.
                        if (currentValue.ToLower() == "true")
                        {
                            xValue.SetValue(RegistryClass, true);
                        }
                        else
                        {
                            xValue.SetValue(RegistryClass, false);
                        }
                    }
                    catch (Exception)
                    {
                        xValue.SetValue(RegistryClass, false);
                    }
                    break;
                case "List<string>":
                    var split = currentValue.Split(',');
                    var se = new List<string>();
                    foreach (var item in split)
                    {
                        // Empty entries are dropped: "a,,b" gives [a, b] and "" gives an empty
                        // list.
                        if (!string.IsNullOrEmpty(item)) se.Add(item);
                    }
                    xValue.SetValue(RegistryClass, se);
                    break;
                case "List<int>":
                    var split3 = currentValue.Split(',');
                    var se3 = new List<int>();
                    foreach (var item in split3)
                    {
                        var i3 = 0;
                        // Entries that do not parse are kept as 0 rather than dropped: "1,x,3"
                        // gives [1, 0, 3].
                        int.TryParse(item, out i3);
                        se3.Add(i3);
                    }
                    xValue.SetValue(RegistryClass, se3);
                    break;
                case "int":
                case "Int32":
                    int i = 0;
                    int.TryParse(currentValue, out i);
                    xValue.SetValue(RegistryClass, i);
                    break;
                case "long":
                case "Int64":
                    long l = 0;
                    long.TryParse(currentValue, out l);
                    xValue.SetValue(RegistryClass, l);
                    break;
            }
        }

        /// <summary>
        /// Writes the object's mapped properties back to the rows for Rejestry. All reads and
        /// comparisons finish before any write, then inserts run before updates.
        /// </summary>
        internal static void Save(Input input, object RegistryClass)
        {
            // Nothing is saved when IdUstawienia is 0 or negative. A null IdUstawienia saves
            // across the whole path.
            if (input.IdUstawienia.HasValue == false || input.IdUstawienia.Value > 0)
            {
                var listRemoveMap = new List<HelpersRejestry.MapRegistry>();
                var updateSetting = new List<sklepy_ustawienia>();
                var insertSetting = new List<sklepy_ustawienia>();
                using (var db = new modelRegistry(input.ConnStr))
                {
                    EnsureSchema(db, input.ConnStr);
                    var check = db.sklepy_ustawienias.Where(a => a.su_Path == input.Rejestry);
                    if (input.IdUstawienia.HasValue) check = check.Where(a => a.su_Sklep == input.IdUstawienia.Value);
                    var setting = check.ToList();
                    foreach (var map in input.Maps)
                    {
                        listRemoveMap.Add(map);
                    }
                    foreach (var item in setting)
                    {
                        var getmap = input.Maps.Where(a => a.DBName == item.su_Name).FirstOrDefault();
                        if (getmap != null)
                        {
                            listRemoveMap.Remove(getmap);
                            var properties = (from a in RegistryClass.GetType().GetProperties() where a.Name == getmap.Name select a).FirstOrDefault();
                            if (properties != null)
                            {
                                var valuedata = HelpersRejestry.Encode(properties.GetValue(RegistryClass), getmap.Koduj, getmap.WithOutTrim, getmap.TypeValue);
                                // The encoded value is compared as text with the stored one. A
                                // display name alone counts as changed only when the row has none
                                // and the map has one.
                                var changed = item.su_Value != valuedata;
                                var displayNameChanged = item.su_DisplayName == null && getmap.DisplayName != null;
                                if (changed) item.su_Value = valuedata;
                                // When the value changed, the map's DisplayName replaces the
                                // stored one, even when the map's DisplayName is null.
                                if (changed || displayNameChanged) item.su_DisplayName = getmap.DisplayName;
                                if (changed || displayNameChanged) updateSetting.Add(item);
                            }
                        }
                    }
                    if (listRemoveMap.Count > 0)
                    {
                        foreach (var map in listRemoveMap)
                        {
                            var properties = (from a in RegistryClass.GetType().GetProperties() where a.Name == map.Name select a).FirstOrDefault();
                            if (properties != null)
                            {
                                // Rows are inserted only for maps that have a matching property.
                                // su_Sklep is IdUstawienia as given, so it may be null.
                                var valuedata = HelpersRejestry.Encode(properties.GetValue(RegistryClass), map.Koduj, map.WithOutTrim, map.TypeValue);
                                var insert = new sklepy_ustawienia()
                                {
                                    su_Name = map.DBName,
                                    su_Path = input.Rejestry,
                                    su_Sklep = input.IdUstawienia,
                                    su_Value = valuedata,
                                    su_DisplayName = map.DisplayName
                                };
                                insertSetting.Add(insert);
                            }
                        }
                    }
                    if (insertSetting.Count > 0)
                    {
                        db.BulkInsert(insertSetting);
                    }
                    if (updateSetting.Count > 0)
                    {
                        // Only su_Value and su_DisplayName are written for existing rows. Name,
                        // path and shop are left as they are.
                        db.BulkUpdate(updateSetting, options => options.ColumnInputExpression = c => new { c.su_Value, c.su_DisplayName });
                    }
                }
            }
        }
    }
}
