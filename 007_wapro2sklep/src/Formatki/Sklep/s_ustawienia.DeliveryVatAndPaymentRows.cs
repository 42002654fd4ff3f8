/*
 * Writes grid edits back to the shop database for the s_ustawienia form in three ways: a bulk VAT
 * rate change on chosen delivery rows, and per-row syncing of payment maps and of availability
 * times. Each method opens its own emow2s context from ConnEmoStr and disposes it before
 * returning, so no tracked entities are shared between calls. The bulk change builds its choices
 * from the delivery_TAX combo column's BindingSource, asks for one rate in a modal dialog, then
 * updates the matching Deliveries records and the grid cells. The two RowsChanged handlers read
 * the first changed row, replace null cells with defaults, and write through
 * Z.EntityFramework.Extensions Single* calls or SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Helpers;
using wapro2sklep.model;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Z.EntityFramework.Extensions;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Sets one VAT rate on every given delivery row that has a non-zero delivery_Id and a
        /// database record. The rate list is copied from the grid's own delivery_TAX combo column,
        /// so the dialog offers the same choices as editing a single cell.
        /// </summary>
        private void ZmienMasowoStawkaVATDeliveries(List<GridViewDataRowInfo> rows)
        {
            try
            {
                // A null or empty selection ends the method before any dialog is shown.
                if (rows == null || rows.Count == 0)
                    return;

                // źródło listy stawek VAT (jak w GridViewComboBoxColumn)
                var dataSource = new DataTable();
                // These column names must match the DisplayMember and ValueMember that the
                // dialog's combo is given further down.
                dataSource.Columns.Add("Value", typeof(string));
                dataSource.Columns.Add("Display", typeof(string));

                var col = RGVDeliveries.Columns["delivery_TAX"] as GridViewComboBoxColumn;
                if (col != null && col.DataSource is BindingSource bs)
                {
                    // When the grid column has no member names set, the fallback "Value" and
                    // "Display" keys are looked up in each source row instead.
                    var valueKey = string.IsNullOrEmpty(col.ValueMember) ? "Value" : col.ValueMember;
                    var displayKey = string.IsNullOrEmpty(col.DisplayMember) ? "Display" : col.DisplayMember;

                    // The foreach casts each BindingSource item to DataRowView. An item of another
                    // type throws, and the outer catch reports it.
                    foreach (DataRowView r in bs)
                    {
                        dataSource.Rows.Add(r[valueKey].ToString(), r[displayKey].ToString());
                    }
                }

                // The table is still empty when the column is missing, is not a combo column, has
                // a source other than a BindingSource, or that source has no rows.
                if (dataSource.Rows.Count == 0)
                {
                    MessageBox.Show(this, "Brak stawek VAT w słowniku (delivery_TAX_dictionary).", "Informacja",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // okno wyboru
                var f = new Form()
                {
                    Text = "Masowa zmiana stawki VAT",
                    Width = 420,
                    Height = 140,
                    StartPosition = FormStartPosition.CenterParent,
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    MaximizeBox = false,
                    MinimizeBox = false
                };

                var lbl = new Label() { Text = "Wybierz stawkę VAT:", Left = 10, Top = 18, Width = 150 };
                var cmb = new ComboBox() { Left = 165, Top = 15, Width = 225, DropDownStyle = ComboBoxStyle.DropDownList };
                cmb.DataSource = dataSource;
                cmb.DisplayMember = "Display";
                cmb.ValueMember = "Value";

                var btnOk = new Button() { Text = "OK", Left = 220, Top = 60, Width = 80, DialogResult = DialogResult.OK };
                var btnCancel = new Button() { Text = "Anuluj", Left = 310, Top = 60, Width = 80, DialogResult = DialogResult.Cancel };

                f.Controls.AddRange(new Control[] { lbl, cmb, btnOk, btnCancel });
                f.AcceptButton = btnOk;
                f.CancelButton = btnCancel;

                // Cancel, Escape or closing the window returns without touching the database.
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;

                // SelectedValue comes from the "Value" column, so newTax is the stored code and
                // not the displayed text.
                string newTax = cmb.SelectedValue == null ? null : cmb.SelectedValue.ToString();
                if (string.IsNullOrEmpty(newTax))
                {
                    MessageBox.Show(this, "Nie wybrano stawki VAT.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int updated = 0;

                // All records are loaded and changed inside one context, so the single SaveChanges
                // after the loop commits every change together.
                using (var con = new emow2s(ConnEmoStr))
                {
                    // aktualizujemy po delivery_Id (klucz głównej tabeli Deliveries)
                    foreach (var row in rows)
                    {
                        // The cell value is unboxed straight to int. A null id becomes 0 and the
                        // row is skipped, just like a row that was never saved.
                        var id = row.Cells["delivery_Id"].Value == null ? 0 : (int)row.Cells["delivery_Id"].Value;
                        if (id == 0)
                            continue;

                        // This runs one query per selected row. For example, 50 rows mean 50
                        // lookups before the save.
                        var rec = con.Deliveries.Where(x => x.delivery_Id == id).FirstOrDefault();
                        if (rec != null)
                        {
                            rec.delivery_TAX = newTax;
                            // The count covers every record found, including ones that already had
                            // this rate. A row whose id is not in Deliveries is not counted, and
                            // its cell is left unchanged.
                            updated += 1;

                            // od razu odświeżamy w gridzie
                            row.Cells["delivery_TAX"].Value = newTax;
                        }
                    }

                    con.SaveChanges();
                }

                MessageBox.Show(this, $"Zmieniono stawkę VAT dla {updated} rekordów.", "Informacja",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // This catches errors from the dialog, the lookups and SaveChanges alike, and only
                // the exception message is shown.
                MessageBox.Show(this, "Błąd: " + ex.Message, "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps PaymentMaps in step with the grid. A Remove deletes the record, a known pmap_Id
        /// updates it, and an unknown one inserts a new record tied to IdUstawienia. Only the first
        /// changed row is handled, and any exception is shown to the user in an error box.
        /// </summary>
        private void dgvPlatnosciSubiekta_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // Events that carry no new items, and so no row to sync, are ignored.
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    // An item that is not a data row, such as a header or new-row placeholder,
                    // leaves rowView null and nothing is written.
                    GridViewDataRowInfo rowView = e.NewItems[0] as GridViewDataRowInfo;

                    if (rowView != null)
                    {

                        using (var db = new emow2s(ConnEmoStr))
                        {
                            // The cast throws on an empty pmap_Id, and the catch below reports it. A
                            // brand-new row therefore has to carry some non-null id for the insert
                            // branch to run.
                            var id = (int)rowView.Cells["pmap_Id"].Value;
                            // The lookup uses only the id and does not filter by IdUstawienia.
                            PaymentMap rec = db.PaymentMaps.Where(x => x.pmap_Id == id).FirstOrDefault();
                            // A Remove whose id has no record falls past both branches that
                            // follow, so nothing happens.
                            if (e.Action == NotifyCollectionChangedAction.Remove && rec != null)
                            {
                                // SingleDelete comes from Z.EntityFramework.Extensions and deletes
                                // this one entity.
                                db.PaymentMaps.SingleDelete(rec);
                                db.SaveChanges();

                            }
                            else if (rec != null)
                            {
                                // A cleared payment cell sets the column to null. The update and
                                // insert branches use the same defaults.
                                if (rowView.Cells["pmap_Payment"].Value != null)
                                {
                                    rec.pmap_Payment = (int)rowView.Cells["pmap_Payment"].Value;
                                }
                                else
                                {
                                    rec.pmap_Payment = null;
                                }
                                // A null or empty currency is stored as "PLN". For example, a row
                                // with a blank currency is saved as PLN.
                                if (string.IsNullOrEmpty(rowView.Cells["pmap_Currency"].Value?.ToString()))
                                {
                                    rec.pmap_Currency = "PLN";
                                }
                                else
                                {
                                    rec.pmap_Currency = rowView.Cells["pmap_Currency"].Value?.ToString();
                                }
                                if (rowView.Cells["pmap_ERPId"].Value != null)
                                {
                                    rec.pmap_ERPId = (int)(rowView.Cells["pmap_ERPId"].Value);
                                }
                                else
                                {
                                    // A missing ERP id is stored as 0, not null, unlike payment
                                    // and delivery.
                                    rec.pmap_ERPId = 0;
                                }
                                if (rowView.Cells["pmap_Type"].Value != null)
                                {
                                    rec.pmap_Type = (int)rowView.Cells["pmap_Type"].Value;
                                }
                                else
                                {
                                    // A missing type defaults to 1.
                                    rec.pmap_Type = 1;
                                }
                                if (rowView.Cells["pmap_Delivery"].Value != null)
                                {
                                    rec.pmap_Delivery = (int)rowView.Cells["pmap_Delivery"].Value;
                                }
                                else
                                {
                                    rec.pmap_Delivery = null;
                                }
                                db.SaveChanges();

                            }
                            else if (e.Action != NotifyCollectionChangedAction.Remove)
                            {
                                // This branch runs only for a non-Remove event whose id matched no
                                // record.
                                rec = new PaymentMap();
                                if (rowView.Cells["pmap_Payment"].Value != null)
                                {
                                    rec.pmap_Payment = (int)rowView.Cells["pmap_Payment"].Value;
                                }
                                else
                                {
                                    rec.pmap_Payment = null;
                                }
                                if (string.IsNullOrEmpty(rowView.Cells["pmap_Currency"].Value?.ToString()))
                                {
                                    rec.pmap_Currency = "PLN";
                                }
                                else
                                {
                                    rec.pmap_Currency = rowView.Cells["pmap_Currency"].Value?.ToString();
                                }
                                if (rowView.Cells["pmap_ERPId"].Value != null)
                                {
                                    rec.pmap_ERPId = (int)(rowView.Cells["pmap_ERPId"].Value);
                                }
                                else
                                {
                                    rec.pmap_ERPId = 0;
                                }
                                if (rowView.Cells["pmap_Type"].Value != null)
                                {
                                    rec.pmap_Type = (int)rowView.Cells["pmap_Type"].Value;
                                }
                                else
                                {
                                    rec.pmap_Type = 1;
                                }
                                if (rowView.Cells["pmap_Delivery"].Value != null)
                                {
                                    rec.pmap_Delivery = (int)rowView.Cells["pmap_Delivery"].Value;
                                }
                                else
                                {
                                    rec.pmap_Delivery = null;
                                }
                                // This ties the new map to the settings record the form is
                                // editing, which is the only link to a shop that the insert sets.
                                rec.pmap_Setting = this.IdUstawienia;
                                db.PaymentMaps.SingleInsert(rec);
                                db.SaveChanges();
                                // The new key is copied back into the grid row so that later edits
                                // to this row find the record and update it instead of inserting
                                // it again.
                                rowView.Cells["pmap_Id"].Value = rec.pmap_Id;
                            }
                        }
                    }



                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Błąd: " + ex.Message, "Błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        /// <summary>
        /// Copies availability-time edits from the first changed row onto the existing
        /// czas_realizacji record for this shop. It never inserts or deletes, and it does not look
        /// at the event's Action.
        /// </summary>
        private void dgvCzasDostepnosc_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo rowView = e.NewItems[0] as GridViewDataRowInfo;
                    if (rowView != null)
                    {

                        using (var db = new emow2s(ConnEmoStr))
                        {
                            // A null czasr_Id makes this unboxing cast throw, and the error ends
                            // up in the event log instead of a message box.
                            var id = (int)rowView.Cells["czasr_Id"].Value;
                            // Matching on czasr_Sklep as well as the id means a record that
                            // belongs to another shop's settings is not found, so nothing is
                            // written.
                            czas_realizacji rec = db.czas_realizacji.Where(x => x.czasr_Id == id && x.czasr_Sklep == IdUstawienia).FirstOrDefault();
                            if (rec != null)
                            {
                                // Numeric cells that are null are stored as 0, and the two text
                                // cells below become empty strings.
                                rec.czasr_Jest = rowView.Cells["czasr_Jest"].Value == null ? 0 : (int)rowView.Cells["czasr_Jest"].Value;
                                rec.czasr_Niema = rowView.Cells["czasr_Niema"].Value == null ? 0 : (int)rowView.Cells["czasr_Niema"].Value;
                                rec.czasr_Kolejnosc = rowView.Cells["czasr_Kolejnosc"].Value == null ? 0 : (int)rowView.Cells["czasr_Kolejnosc"].Value;
                                rec.czasr_WartoscJest = rowView.Cells["czasr_WartoscJest"].Value == null ? string.Empty : rowView.Cells["czasr_WartoscJest"].Value.ToString();
                                rec.czasr_WartoscNieMa = rowView.Cells["czasr_WartoscNieMa"].Value == null ? string.Empty : rowView.Cells["czasr_WartoscNieMa"].Value.ToString();
                                // SingleUpdate writes this entity on its own, and no SaveChanges
                                // follows in this method.
                                db.SingleUpdate(rec);
                            }
                        }
                    }
                }
                catch (Exception _ex)
                {
                    // Without an event log the exception is swallowed and the user sees no
                    // message.
                    if (evLog != null)
                        evLog.WriteEntry("Losowe błąd przy zmianie parametru czas realizacji. Error: " + _ex.Message, EventLogEntryType.Error);
                }
            }
        }

    }
}
