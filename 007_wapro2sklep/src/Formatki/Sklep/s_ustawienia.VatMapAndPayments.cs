/*
 * Bulk-edits VAT map entries and payment-type maps from the settings form, and prepares the ERP
 * API tab. ZmienMasowoMapaVAT takes grid rows, asks for a new VAT mapping and transaction type in
 * a small modal dialog, writes the chosen values to the matching tax_maps records, then reloads
 * the VAT grid. A right-click on the payment grid builds a one-item menu that captures the
 * selected rows and hands them to PowielPlatnosciTypy, which copies each row into payment types
 * 1–3 for the current setting (IdUstawienia) and then refreshes lMaps and the grid. InitApiErpTab
 * binds the app lists, loads WebAPI rows into lAPIs and hooks the grid's context menu once.
 */
using ixraLio.Eksport.Interface.Status;
using ixraLio.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Localization;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        private void ZmienMasowoMapaVAT(List<GridViewDataRowInfo> rows)
        {
            // Tabela opcji VAT.
            DataTable dtVat = new DataTable();
            // Val holds the code written to the record and Name the text shown in the combo box;
            // the combo box uses these two column names as ValueMember and DisplayMember below.
            dtVat.Columns.Add("Val");
            dtVat.Columns.Add("Name");
            // "Z" is added ahead of the DSA rows so the exempt option is always offered, even when
            // the VAT table is empty.
            dtVat.Rows.Add("Z", "Zwolniony (stawka w opcji zwolnienia)");
            foreach (DataRow row in DSA.Tables["VAT"].Rows)
            {
                // Each VAT row's Id becomes the stored value, so the mapping keeps the VAT table
                // key as a string.
                dtVat.Rows.Add(row["Id"].ToString(), row["Nazwa"].ToString());
            }

            // Tabela opcji rodzaju transakcji.
            DataTable dtTrans = new DataTable();
            dtTrans.Columns.Add("Val");
            dtTrans.Columns.Add("Name");
            // "D" is put first in the same way, so the delivery option exists even when
            // TransactionType has no rows.
            dtTrans.Rows.Add("D", "Dostawa");
            foreach (DataRow row in DSA.Tables["dbo.TransactionType"].Rows)
            {
                // Transaction types are stored by their CODE, not their numeric row key.
                dtTrans.Rows.Add(row["CODE"].ToString(), row["NAME"].ToString());
            }

            Form dlg = new Form
            {
                Text = "Masowa zmiana mapowania VAT",
                Width = 420,
                Height = 170,
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false
            };

            Label lblVat = new Label { Text = "Mapowanie VAT (nowe):", Left = 10, Top = 15, Width = 150 };
            ComboBox cboVat = new ComboBox { Left = 165, Top = 12, Width = 225, DropDownStyle = ComboBoxStyle.DropDownList };
            cboVat.DataSource = dtVat;
            cboVat.DisplayMember = "Name";
            cboVat.ValueMember = "Val";
            cboVat.SelectedValue = "Brak mapowania";

            Label lblTrans = new Label { Text = "Rodzaj transakcji (nowy):", Left = 10, Top = 50, Width = 150 };
            ComboBox cboTrans = new ComboBox { Left = 165, Top = 47, Width = 225, DropDownStyle = ComboBoxStyle.DropDownList };
            cboTrans.DataSource = dtTrans;
            cboTrans.DisplayMember = "Name";
            cboTrans.ValueMember = "Val";
            cboTrans.SelectedValue = "Brak mapowania";

            Button btnOk = new Button { Text = "Zamień", Left = 220, Top = 88, Width = 80, DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Anuluj", Left = 310, Top = 88, Width = 80, DialogResult = DialogResult.Cancel };

            dlg.Controls.AddRange(new Control[] { lblVat, cboVat, lblTrans, cboTrans, btnOk, btnCancel });
            dlg.AcceptButton = btnOk;
            dlg.CancelButton = btnCancel;

            // Cancel or closing the dialog returns before any database work, so nothing is
            // changed.
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            string nowyVat = cboVat.SelectedValue?.ToString();
            string nowyTrans = cboTrans.SelectedValue?.ToString();

            // A null selection or the "Brak mapowania" value means "leave this field as it is".
            // Each field is updated on its own, so a user can change only the VAT code, only the
            // transaction type, or both.
            bool updVat = nowyVat != null && nowyVat != "Brak mapowania";
            bool updTrans = nowyTrans != null && nowyTrans != "Brak mapowania";

            // With neither field chosen, no database context is opened at all.
            if (!updVat && !updTrans)
            {
                System.Windows.Forms.MessageBox.Show(this, "Nie wybrano żadnej zmiany.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int zaktualizowano = 0;

            try
            {
                using (var db = new emow2s(ConnEmo.ConnectionString))
                {
                    foreach (var row in rows)
                    {
                        // A missing tax_Id is turned into 0, and such rows are skipped, as are ids
                        // with no tax_maps record. Example: of 5 selected rows, one with an empty
                        // id and one already deleted gives a count of 3.
                        int id = row.Cells["tax_Id"].Value == null ? 0 : System.Convert.ToInt32(row.Cells["tax_Id"].Value);
                        if (id == 0) continue;

                        var item = db.tax_maps.FirstOrDefault(t => t.tax_Id == id);
                        if (item == null) continue;

                        if (updVat)
                            item.tax_NewVatId = nowyVat;
                        if (updTrans)
                            item.tax_TypeTransaction = nowyTrans;

                        // Only the fields chosen in the dialog are assigned, so the other columns
                        // keep the values read from the database just before.
                        db.SingleUpdate(item);
                        zaktualizowano++;
                    }
                }

                // The grid is reloaded after the context is disposed, so it shows the values now
                // stored rather than the old cell contents.
                ZaladujGridaMapaVAT();
                System.Windows.Forms.MessageBox.Show(this, $"Zaktualizowano {zaktualizowano} pozycji.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                // Any exception from the loop lands here, and the success count is not shown in
                // that case.
                System.Windows.Forms.MessageBox.Show(this, "Błąd podczas aktualizacji: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvPlatnosciSubiekta_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click opens the menu; left clicks keep the grid's normal selection
            // behaviour.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            RadElement element = this.dgvPlatnosciSubiekta.ElementTree.GetElementAtPoint(e.Location);
            GridViewRowInfo rowAtPoint = null;
            // The hit element may be a cell or a child inside a cell, so the loop climbs Parent
            // links until it reaches the row element that owns it, or returns null when the click
            // was on a header or empty space.
            for (RadElement current = element; current != null && rowAtPoint == null; current = current.Parent)
            {
                if (current is GridDataRowElement rowElement)
                {
                    rowAtPoint = rowElement.RowInfo;
                }
            }

            if (rowAtPoint == null)
            {
                return;
            }

            // A right click inside the current selection keeps a multi-row selection. A click on
            // an unselected row replaces the selection with just that row, so the menu always acts
            // on what the user clicked.
            if (!this.dgvPlatnosciSubiekta.SelectedRows.Contains(rowAtPoint))
            {
                this.dgvPlatnosciSubiekta.ClearSelection();
                this.dgvPlatnosciSubiekta.CurrentRow = rowAtPoint;
                rowAtPoint.IsSelected = true;
            }

            // OfType drops selected rows that are not data rows, so grouping or other special rows
            // are never duplicated.
            List<GridViewDataRowInfo> selectedRows = this.dgvPlatnosciSubiekta.SelectedRows
                .OfType<GridViewDataRowInfo>()
                .ToList();

            if (selectedRows.Count == 0)
            {
                return;
            }

            // The label shows the count only for several rows, e.g. "Powiel typy płatności (3
            // zaznaczonych)".
            RadMenuItem menuItem = new RadMenuItem(selectedRows.Count == 1
                ? "Powiel typy płatności"
                : $"Powiel typy płatności ({selectedRows.Count} zaznaczonych)");
            // The lambda captures the list as it is now, so changing the selection after the menu
            // opens does not change which rows are duplicated.
            menuItem.Click += (o, ev) => PowielPlatnosciTypy(selectedRows);

            RadContextMenu contextMenu = new RadContextMenu();
            contextMenu.Items.Add(menuItem);
            contextMenu.Show(this.dgvPlatnosciSubiekta, e.Location);
        }

        private void PowielPlatnosciTypy(List<GridViewDataRowInfo> sourceRows)
        {
            // These are the only payment types copies are made for; a row's own type is skipped.
            int[] nowe = { 1, 2, 3 };
            int dodano = 0;

            try
            {
                using (var db = new emow2s(ConnEmo.ConnectionString))
                {
                    foreach (var row in sourceRows)
                    {
                        // A row with no type is treated as type 1. Example: a type-2 row yields
                        // candidates 1 and 3, and a row with no type yields 2 and 3.
                        int staryTyp = row.Cells["pmap_Type"].Value == null ? 1 : System.Convert.ToInt32(row.Cells["pmap_Type"].Value);

                        foreach (int nowyTyp in nowe)
                        {
                            if (nowyTyp == staryTyp) continue;

                            // The copy keeps the row's payment, delivery and ERP id, with an empty
                            // currency saved as "PLN" and a missing ERP id saved as 0.
                            var map = new PaymentMap
                            {
                                pmap_Setting = IdUstawienia,
                                pmap_Payment = row.Cells["pmap_Payment"].Value == null ? (int?)null : System.Convert.ToInt32(row.Cells["pmap_Payment"].Value),
                                pmap_Currency = string.IsNullOrEmpty(row.Cells["pmap_Currency"].Value?.ToString()) ? "PLN" : row.Cells["pmap_Currency"].Value.ToString(),
                                pmap_ERPId = row.Cells["pmap_ERPId"].Value == null ? 0 : System.Convert.ToInt32(row.Cells["pmap_ERPId"].Value),
                                pmap_Type = nowyTyp,
                                pmap_Delivery = row.Cells["pmap_Delivery"].Value == null ? (int?)null : System.Convert.ToInt32(row.Cells["pmap_Delivery"].Value)
                            };
                            // The values are copied into plain locals that the existence query
                            // compares against.
                            int docelowyTyp = nowyTyp;
                            int? docelowyPayment = map.pmap_Payment;
                            int? docelowyDelivery = map.pmap_Delivery;
                            string docelowyCurrency = map.pmap_Currency;

                            // A copy counts as already present when the setting, type, payment,
                            // currency and delivery all match; pmap_ERPId is not part of this
                            // check, so an existing entry with a different ERP id still blocks the
                            // insert.
                            bool istniejeJuz = db.PaymentMaps.Any(x =>
                                x.pmap_Setting == IdUstawienia
                                && x.pmap_Type == docelowyTyp
                                && x.pmap_Payment == docelowyPayment
                                && x.pmap_Currency == docelowyCurrency
                                && x.pmap_Delivery == docelowyDelivery);

                            if (istniejeJuz) continue;

                            db.SingleInsert(map);
                            dodano++;
                        }
                    }
                }

                // lMaps is read again for the current setting only, so the grid reload picks up
                // the inserted rows.
                this.lMaps = new emow2s(ConnEmo.ConnectionString).PaymentMaps.Where(x => x.pmap_Setting == IdUstawienia).ToList();
                ZaladujGridaPlatnosci();

                System.Windows.Forms.MessageBox.Show(this, $"Dodano nowych pozycji typów płatności: {dodano}.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, "Błąd podczas powielania pozycji: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitApiErpTab()
        {
            try
            {
                // DisplayMember and ValueMember are set before DataSource, so the combo box binds
                // using the Name and Value properties from the start.
                cbAppAPI.DisplayMember = "Name";
                cbAppAPI.ValueMember = "Value";
                cbAppAPI.DataSource = this.lAppAPI;
                // The grid column is bound to the same lAppAPI list only if it exists and is a
                // combo column; otherwise this step is skipped.
                GridViewComboBoxColumn colApp = this.rGVWebAPI.Columns["web_AppIdEparamApi"] as GridViewComboBoxColumn;
                if (colApp != null)
                {
                    colApp.DisplayMember = "Name";
                    colApp.ValueMember = "Value";
                    colApp.DataSource = this.lAppAPI;
                }

                // The context is used only to load the list; the grid then binds to the in-memory
                // lAPIs through a BindingSource.
                using (emow2s db = new emow2s(this.ConnEmoStr))
                {
                    this.lAPIs = (from x in db.WebAPI
                                 orderby x.web_Id
                                 select x).ToList<WebAPI>();
                }
                
                this.rGVWebAPI.DataSource = new BindingSource(this.lAPIs, null);

                // The database name from uDB is only a default: text already in the box is never
                // overwritten.
                if (string.IsNullOrEmpty(this.txtDbNameAPI.Text) && this.uDB != null && !string.IsNullOrEmpty(this.uDB.dbName))
                {
                    this.txtDbNameAPI.Text = this.uDB.dbName;
                }

                EnsureStatusUiAPI();
                RefreshServiceStatusCacheAPI();

                EnsureApiGridContextMenu();
            }
            catch (Exception ex)
            {
                // An exception from any step stops the rest of the setup, and it is logged only
                // when evLog is set.
                if (this.evLog != null)
                {
                    this.evLog.WriteEntry("Błąd podczas ładowania zakładki interfejsu API ERP: " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                }
            }
        }

        private void EnsureApiGridContextMenu()
        {
            // The flag makes the subscription happen only once, so repeated tab initialisation
            // does not attach rGVWebAPI_ContextMenuOpening several times and fire it more than
            // once per menu.
            if (_apiContextMenuAttached)
            {
                return;
            }

            _apiContextMenuAttached = true;
            this.rGVWebAPI.ContextMenuOpening += this.rGVWebAPI_ContextMenuOpening;
        }
    }
}
