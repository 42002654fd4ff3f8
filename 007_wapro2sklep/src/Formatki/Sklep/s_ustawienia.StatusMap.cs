/*
 * Keeps the status-map grid of the settings form in step with the statusy table for the current
 * shop, IdUstawienia. When the grid's rows collection reports new items, the first one is written
 * back to its record at once. A right-click on a data row opens a context menu that starts a bulk
 * edit. That edit builds a dialog of dropdowns from the grid's own columns. Every choice other
 * than the "no change" sentinel is copied by reflection onto each selected row's record and saved
 * together. The list is then reloaded into lStatuses and rebound, with two static helpers reading
 * options from a combo column's data source.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using Telerik.WinControls.UI;
using System.Linq;
using wapro2sklep.model;
using bralaVik.Helpers;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        private void radGVMapaStatusow_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            // Only events that carry new items do anything, and only the first new item is written
            // back. The arguments are read through NotifyCollectionChangedEventArgs to reach
            // NewItems.
            if (((Telerik.WinControls.Data.NotifyCollectionChangedEventArgs)e).NewItems != null && ((Telerik.WinControls.Data.NotifyCollectionChangedEventArgs)e).NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo rowB = ((Telerik.WinControls.Data.NotifyCollectionChangedEventArgs)e).NewItems[0] as Telerik.WinControls.UI.GridViewDataRowInfo;
                    if (rowB != null)
                    {
                        using (emow2s context = new emow2s(ConnEmoStr))
                        {
                            // A null or non-int st_Id cell throws here; the catch below handles
                            // it, so nothing is saved.
                            int id = (int)rowB.Cells["st_Id"].Value;
                            // The record must match both the row's id and the current shop; if
                            // there is none, the grid change is not stored.
                            var statusPupdate = context.statusy.Where(x => x.st_Id == id && x.st_Sklep == IdUstawienia).FirstOrDefault();
                            if (statusPupdate != null)
                            {
                                // Some grid column names differ from the property names, e.g.
                                // StatusSprzedanego feeds st_StatusOut and TerminyDni feeds
                                // st_TerminDni. Empty cells become 0, an empty string for the
                                // printer fields, or false for the flags. A non-null cell must
                                // hold the exact boxed type, or the cast throws into the catch.
                                statusPupdate.st_StatusOut = rowB.Cells["StatusSprzedanego"].Value == null ? 0 : (int)rowB.Cells["StatusSprzedanego"].Value;
                                statusPupdate.st_StatusOutOfStock = rowB.Cells["st_StatusOutOfStock"].Value == null ? 0 : (int)rowB.Cells["st_StatusOutOfStock"].Value;
                                statusPupdate.st_TerminDni = rowB.Cells["TerminyDni"].Value == null ? 0 : (int?)rowB.Cells["TerminyDni"].Value; ;
                                statusPupdate.st_FABrand = rowB.Cells["st_FABrand"].Value == null ? 0 : (int?)rowB.Cells["st_FABrand"].Value;
                                statusPupdate.st_PABrand = rowB.Cells["st_PABrand"].Value == null ? 0 : (int?)rowB.Cells["st_PABrand"].Value;
                                statusPupdate.st_FADevice = rowB.Cells["st_FADevice"].Value == null ? 0 : (int?)rowB.Cells["st_FADevice"].Value;
                                statusPupdate.st_PaDevice = (rowB.Cells["st_PaDevice"].Value == null ? 0 : (int?)rowB.Cells["st_PaDevice"].Value);
                                statusPupdate.st_FAPrinter = (rowB.Cells["st_FAPrinter"].Value == null ? string.Empty : rowB.Cells["st_FAPrinter"].Value.ToString());
                                statusPupdate.st_WZPrinter = (rowB.Cells["st_WZPrinter"].Value == null ? string.Empty : rowB.Cells["st_WZPrinter"].Value.ToString());
                                statusPupdate.st_StatusOutReceipt = (rowB.Cells["st_StatusOutReceipt"].Value == null ? 0 : (int?)rowB.Cells["st_StatusOutReceipt"].Value);
                                statusPupdate.st_AfterReceipt = (rowB.Cells["st_AfterReceipt"].Value == null ? 0 : (int?)rowB.Cells["st_AfterReceipt"].Value);
                                statusPupdate.st_AfterInvoice = (rowB.Cells["st_AfterInvoice"].Value == null ? 0 : (int?)rowB.Cells["st_AfterInvoice"].Value);
                                statusPupdate.st_IsProforma = (rowB.Cells["st_IsProforma"].Value != null && (bool)rowB.Cells["st_IsProforma"].Value);
                                statusPupdate.st_AllowReprocess = (rowB.Cells["st_AllowReprocess"].Value != null && (bool)rowB.Cells["st_AllowReprocess"].Value);
                                context.SaveChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged only when evLog exists; otherwise they are dropped and the
                    // grid keeps a value that was not saved.
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Błąd zmiany ustawien mapowania statusow: " + ex.Message, EventLogEntryType.Error);
                    }
                }
            }
        }

        private void radGVMapaStatusow_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button opens the bulk-edit menu.
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }

                // The hit test returns the innermost element, such as a cell, so the loop climbs
                // parents until it reaches the row element. A click on a header or on empty space
                // leaves row null and shows no menu.
                Telerik.WinControls.RadElement hit = radGVMapaStatusow.ElementTree.GetElementAtPoint(e.Location);
                GridViewRowInfo row = null;

                while (hit != null && row == null)
                {
                    GridDataRowElement rowElement = hit as GridDataRowElement;
                    if (rowElement != null)
                    {
                        row = rowElement.RowInfo;
                    }

                    hit = hit.Parent;
                }

                if (row == null)
                {
                    return;
                }

                // Right-clicking an unselected row replaces the selection with that row alone.
                // Right-clicking a row that is already selected keeps the whole multi-selection,
                // so the edit covers every selected row.
                if (!radGVMapaStatusow.SelectedRows.Contains(row))
                {
                    radGVMapaStatusow.ClearSelection();
                    radGVMapaStatusow.CurrentRow = row;
                    row.IsSelected = true;
                }
                else
                {
                    radGVMapaStatusow.CurrentRow = row;
                }

                // The list is a snapshot captured by the menu lambda, so later selection changes
                // don't alter which rows get edited. OfType drops any selected row that is not a
                // data row. For example, three selected rows give the label "Zmień wiele (3)".
                List<GridViewDataRowInfo> targetRows = radGVMapaStatusow.SelectedRows.OfType<GridViewDataRowInfo>().ToList();
                string label = targetRows.Count >= 1 ? $"Zmień wiele ({targetRows.Count})" : "Zmień wiele";

                RadMenuItem menuItem = new RadMenuItem(label);
                menuItem.Click += (_, __) => ZmienMasowoMapaStatusow(targetRows);

                RadContextMenu menu = new RadContextMenu();
                menu.Items.Add(menuItem);
                menu.Show(radGVMapaStatusow, e.Location);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Błąd zmiany mapowania statusów: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a modal dialog from the grid's columns and applies the chosen values to every
        /// passed row's record. An empty or null list returns before any dialog is shown.
        /// </summary>
        private void ZmienMasowoMapaStatusow(List<GridViewDataRowInfo> rows)
        {
            try
            {
                if (rows == null || rows.Count == 0)
                {
                    return;
                }

                // Pairs each grid column with its dropdown, so each choice can be traced back to a
                // field name after the dialog closes.
                List<KeyValuePair<GridViewColumn, ComboBox>> editors = new List<KeyValuePair<GridViewColumn, ComboBox>>();
                // Layout: labels start at x=12 and dropdowns at x=255, each 235 wide. Rows begin
                // at y=12 and each one moves down 30.
                const int dialogRowHeight = 30;
                const int labelWidth = 235;
                const int comboWidth = 235;
                const int dialogMargin = 12;
                const int comboLeft = 255;
                int top = 12;

                Form form = new Form
                {
                    Text = "Zmiana wielu statusów",
                    StartPosition = FormStartPosition.CenterParent,
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    MaximizeBox = false,
                    MinimizeBox = false,
                    Width = 530
                };

                // A column gets an editor only if it is visible and writable, and its field name
                // is a property of statusy. It must also be a combo or checkbox column.
                foreach (GridViewColumn column in radGVMapaStatusow.Columns)
                {
                    if (!column.IsVisible || column.ReadOnly)
                    {
                        continue;
                    }

                    // FieldName is preferred and Name is the fallback; the change-collection step
                    // uses the same rule, so both agree on the key.
                    string fieldName = string.IsNullOrEmpty(column.FieldName) ? column.Name : column.FieldName;
                    if (string.IsNullOrEmpty(fieldName) || typeof(statusy).GetProperty(fieldName) == null)
                    {
                        continue;
                    }

                    GridViewComboBoxColumn comboColumn = column as GridViewComboBoxColumn;
                    GridViewCheckBoxColumn checkColumn = column as GridViewCheckBoxColumn;

                    if (comboColumn == null && checkColumn == null)
                    {
                        continue;
                    }

                    // Each dropdown lists Value/Display pairs. The first pair is the
                    // "<<NIE_ZMIENIAJ>>" sentinel meaning "leave as is", and it is preselected
                    // below.
                    DataTable comboSource = new DataTable();
                    comboSource.Columns.Add("Value", typeof(object));
                    comboSource.Columns.Add("Display", typeof(string));
                    comboSource.Rows.Add("<<NIE_ZMIENIAJ>>", "Bez zmiany");

                    if (checkColumn != null)
                    {
                        comboSource.Rows.Add(true, "Tak");
                        comboSource.Rows.Add(false, "Nie");
                    }
                    else
                    {
                        // Options are copied from the combo column's own data source using its
                        // ValueMember and DisplayMember. If that source is not enumerable, only
                        // the sentinel is offered.
                        IEnumerable comboDataSource = MapaStat_AsEnumerable(comboColumn.DataSource);
                        if (comboDataSource != null)
                        {
                            foreach (object item in comboDataSource)
                            {
                                comboSource.Rows.Add(
                                    MapaStat_GetMember(item, comboColumn.ValueMember),
                                    Convert.ToString(MapaStat_GetMember(item, comboColumn.DisplayMember)));
                            }
                        }
                    }

                    // The label sits 3 pixels lower so its text lines up with the dropdown beside
                    // it.
                    Label label = new Label
                    {
                        Text = column.HeaderText,
                        Left = dialogMargin,
                        Top = top + 3,
                        Width = labelWidth
                    };

                    // DropDownList allows only the listed values, so no free text reaches the
                    // records.
                    ComboBox combo = new ComboBox
                    {
                        Left = comboLeft,
                        Top = top,
                        Width = comboWidth,
                        DropDownStyle = ComboBoxStyle.DropDownList
                    };

                    combo.DataSource = comboSource;
                    combo.DisplayMember = "Display";
                    combo.ValueMember = "Value";
                    combo.SelectedValue = "<<NIE_ZMIENIAJ>>";

                    form.Controls.Add(label);
                    form.Controls.Add(combo);
                    editors.Add(new KeyValuePair<GridViewColumn, ComboBox>(column, combo));
                    top += dialogRowHeight;
                }

                // If no column qualifies, the user is told so and no dialog is shown.
                if (editors.Count == 0)
                {
                    MessageBox.Show(this, "Brak kolumn do zmiany.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                top += 8;
                // Buttons are right-aligned to the dropdowns' right edge, 255+235=490: OK at x=320
                // and Cancel at x=410. With four editors, top ends at 12+4*30+8=140, so the form
                // is 215 high.
                Button ok = new Button { Text = "OK", Left = comboLeft + comboWidth - 170, Top = top, Width = 80, DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Anuluj", Left = comboLeft + comboWidth - 80, Top = top, Width = 80, DialogResult = DialogResult.Cancel };

                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Height = top + 75;

                // Cancel, or closing the window, discards every choice.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // Only dropdowns moved off the sentinel become changes, keyed by field name. The
                // ToString comparison catches the sentinel even though SelectedValue is boxed as
                // object.
                Dictionary<string, object> changes = new Dictionary<string, object>();
                foreach (KeyValuePair<GridViewColumn, ComboBox> editor in editors)
                {
                    object selectedValue = editor.Value.SelectedValue;
                    if (selectedValue == null || selectedValue.ToString() == "<<NIE_ZMIENIAJ>>")
                    {
                        continue;
                    }

                    string fieldName = string.IsNullOrEmpty(editor.Key.FieldName) ? editor.Key.Name : editor.Key.FieldName;
                    changes[fieldName] = selectedValue;
                }

                if (changes.Count == 0)
                {
                    MessageBox.Show(this, "Nie wybrano żadnych wartości do zmiany.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Counts records that were found and had the changes applied. Rows with an empty
                // or 0 id, or with no record in the database, are skipped and not counted.
                int updatedRows = 0;
                using (emow2s context = new emow2s(ConnEmoStr))
                {
                    foreach (GridViewDataRowInfo row in rows)
                    {
                        int id = row.Cells["st_Id"].Value == null ? 0 : (int)row.Cells["st_Id"].Value;
                        if (id == 0)
                        {
                            continue;
                        }

                        statusy statusPupdate = context.statusy.Where(x => x.st_Id == id).FirstOrDefault();
                        if (statusPupdate == null)
                        {
                            continue;
                        }

                        foreach (KeyValuePair<string, object> change in changes)
                        {
                            // Each property is looked up again by name and skipped if it can't be
                            // written.
                            PropertyInfo property = typeof(statusy).GetProperty(change.Key);
                            if (property == null || !property.CanWrite)
                            {
                                continue;
                            }

                            // The dropdown's value is passed through MapaStat_Convert with the
                            // property's type before it is assigned.
                            object converted = MapaStat_Convert(property.PropertyType, change.Value);
                            property.SetValue(statusPupdate, converted, null);
                        }

                        updatedRows++;
                    }

                    // One SaveChanges covers all the rows. If it throws, the catch reports the
                    // error and the grid is not reloaded.
                    context.SaveChanges();
                }

                // A fresh context reloads the shop's statuses, so both lStatuses and the grid show
                // what was actually stored.
                using (emow2s context = new emow2s(ConnEmoStr))
                {
                    lStatuses = context.statusy.Where(x => x.st_Sklep == IdUstawienia).OrderBy(x => x.st_Nazwa).ToList();
                }

                radGVMapaStatusow.DataSource = lStatuses.OrderBy(c => c.st_Nazwa).ToList();
                // The count reports records touched, even where the new value equalled the old
                // one.
                MessageBox.Show(this, string.Format("Zmieniono wartości dla {0} zaznaczonych pozycji.", updatedRows), "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Błąd zmiany wielu statusów: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns a combo column's data source into something enumerable. Null gives null, and a
        /// BindingSource yields its List, or the BindingSource itself if List is null. Any other
        /// object is returned only if it is IEnumerable, otherwise null.
        /// </summary>
        private static IEnumerable MapaStat_AsEnumerable(object dataSource)
        {
            if (dataSource == null)
            {
                return null;
            }

            BindingSource bindingSource = dataSource as BindingSource;
            if (bindingSource != null)
            {
                return bindingSource.List ?? (IEnumerable)bindingSource;
            }

            return dataSource as IEnumerable;
        }

        /// <summary>
        /// Reads one member of an option item. A null item or an empty member name returns the item
        /// itself, so a plain list of values works without ValueMember/DisplayMember. A DataRowView
        /// is read by column, and any other type by public property through reflection. A missing
        /// column or property gives null.
        /// </summary>
        private static object MapaStat_GetMember(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
            {
                return item;
            }

            DataRowView row = item as DataRowView;
            if (row != null)
            {
                if (!row.Row.Table.Columns.Contains(member))
                {
                    return null;
                }

                return row[member];
            }

            PropertyInfo property = item.GetType().GetProperty(member);
            if (property == null)
            {
                return null;
            }

            return property.GetValue(item, null);
        }

    }
}
