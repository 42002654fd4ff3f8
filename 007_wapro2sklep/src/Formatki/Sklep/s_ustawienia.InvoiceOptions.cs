/*
 * Part of the settings form that handles invoice options and the print-template map. A generic
 * converter turns raw values into int, bool, decimal or string, and returns null where parsing
 * fails. Toggling the add-invoice checkbox walks the invoice layout panel and enables or disables
 * its controls according to two name lists. The template grid is filled by binding five lookup
 * combo columns and then loading the map rows of the current settings record (IdUstawienia). Each
 * add, remove or other row change in that grid is written back at once to the wzorce_wydruku_mapa
 * table through a short-lived data context. Errors are written to evLog, when it is set, and are
 * not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Converts a raw value to targetType, or to its underlying type when targetType is
        /// Nullable&lt;T&gt;, so int? is handled as int. Null input gives null, and an empty string
        /// gives string.Empty for string targets and null otherwise. For int, bool and decimal the
        /// text form is parsed, with null on failure: "12" to int gives 12, but "abc" gives null.
        /// Any other type goes through Convert.ChangeType, and a failed conversion also yields null
        /// instead of an exception.
        /// </summary>
        private static object MapaStat_Convert(Type targetType, object value)
        {
            var vtype = Nullable.GetUnderlyingType(targetType) ?? targetType;

            if (value is null) return null;
            var sValue = value.ToString();
            if (string.IsNullOrEmpty(sValue)) return vtype == typeof(string) ? string.Empty : null;

            if (vtype == typeof(string)) return sValue;
            if (vtype == typeof(int)) return int.TryParse(sValue, out var i) ? i : (object)null;
            if (vtype == typeof(bool)) return bool.TryParse(sValue, out var b) ? b : (object)null;
            // decimal.TryParse with no culture argument follows the current culture, so the
            // accepted decimal separator depends on the machine's regional settings.
            if (vtype == typeof(decimal)) return decimal.TryParse(sValue, out var d) ? d : (object)null;

            try { return Convert.ChangeType(value, vtype); }
            catch { return null; }
        }

        /// <summary>
        /// Runs when the add-invoice checkbox changes. Controls in tLPInvoice whose names are in
        /// notChkNames, and the chkKPiR checkbox, are left untouched. Items that are not Controls
        /// pass the name filter but match none of the type branches, so nothing is done to them.
        /// </summary>
        private void chkAddInvoice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Names that stay checked and enabled when the option is turned on, and that are
                // disabled when it is turned off.
                List<string> unchkNames = new List<string>
                {
                    "chkInvoiceRabat",
                    "chkInvoiceLoyaltyCard",
                    "chkInvoiceConcatenate",
                    "chkInvoiceInvisibleCustomer"
                };
                // Controls excluded from the loop in both directions, so they keep whatever
                // Checked and Enabled state they already have.
                List<string> notChkNames = new List<string>
                {
                    "lblIFormat", "lblDisplayTheNumberOfProducts", "lblTypeOfWarehouseSupport", "lblOrderStatus",
                    "lblPKWiU", "lblPaymentWhenEssentialWFMAG",
                    "chkAddInvoice", "cboIFormat", "cboUndisplayTheNumberOfProducts", "cboTypeOfWarehouseSupport",
                    "cboOrderStatus", "cboPKWiU", "cboPaymentWhenEssentialWFMAG",
                    "chkInvoiceRabat", "chkMakeTheProductionOrder", "numTheProductionOrder", "pnlProductionOrderOptions",
                    "chkInvoiceLoyaltyCard", "chkInvoiceConcatenate", "chkInvoiceInvisibleCustomer", "lblTheSameSeq",
                    "cboTheSameSeq"
                };
                var control = (RadCheckBox)sender;
                // Turned on: each remaining control is enabled only if its name is in unchkNames,
                // and checkboxes are also checked only in that case.
                if (control.Checked)
                {
                    foreach (object obj in tLPInvoice.Controls)
                    {
                        var ctrl = obj as Control;
                        if (ctrl?.Name == null || !notChkNames.Contains(ctrl.Name))
                        {
                            if (obj is RadCheckBox)
                            {
                                var ctrlChk = (RadCheckBox)obj;
                                if (ctrlChk.Name != "chkKPiR")
                                {
                                    // The expression true ? x : false always evaluates to x, so
                                    // both Checked and Enabled end up equal to whether the name is
                                    // in unchkNames.
                                    ctrlChk.Checked = true ? unchkNames.Contains(ctrlChk.Name) : false;
                                    ctrlChk.Enabled = true ? unchkNames.Contains(ctrlChk.Name) : false;
                                }
                            }
                            else if (obj is Label)
                            {
                                var ctrlLbl = (Label)obj;
                                ctrlLbl.Enabled = true ? unchkNames.Contains(ctrlLbl.Name) : false;
                            }
                            else if (obj is RadCheckedDropDownList)
                            {
                                var ctrlcDDL = (RadCheckedDropDownList)obj;
                                ctrlcDDL.Enabled = true ? unchkNames.Contains(ctrlcDDL.Name) : false;
                            }

                            else if (obj is ComboBox)
                            {
                                var cboCtrl = (ComboBox)obj;
                                cboCtrl.Enabled = true ? unchkNames.Contains(cboCtrl.Name) : false;
                            }
                            else if (obj is RadPanel)
                            {
                                var ctrlP = (RadPanel)obj;
                                ctrlP.Enabled = true ? unchkNames.Contains(ctrlP.Name) : false;
                            }
                            else if (obj is NumericUpDown)
                            {
                                var ctrlNumUpDwn = (NumericUpDown)obj;
                                ctrlNumUpDwn.Enabled = true ? unchkNames.Contains(ctrlNumUpDwn.Name) : false;
                            }
                        }
                    }
                }
                else
                {
                    // Turned off: the rule is inverted, so controls outside unchkNames are
                    // re-enabled and those in it are disabled. Checked is not restored here, so
                    // checkboxes that were cleared when the option was turned on stay cleared.
                    foreach (object obj in tLPInvoice.Controls)
                    {
                        var ctrl = obj as Control;
                        if (ctrl?.Name == null || !notChkNames.Contains(ctrl.Name))
                        {
                            if (obj is RadCheckBox)
                            {
                                var ctrlChk = (RadCheckBox)obj;
                                if (ctrlChk.Name != "chkKPiR")
                                {
                                    ctrlChk.Enabled = !unchkNames.Contains(ctrlChk.Name);
                                }
                            }
                            else if (obj is Label)
                            {
                                var ctrlLbl = (Label)obj;
                                ctrlLbl.Enabled = !unchkNames.Contains(ctrlLbl.Name);
                            }
                            else if (obj is RadCheckedDropDownList)
                            {
                                var ctrlcDDL = (RadCheckedDropDownList)obj;
                                ctrlcDDL.Enabled = !unchkNames.Contains(ctrlcDDL.Name);
                            }

                            else if (obj is RadPanel)
                            {
                                var ctrlP = (RadPanel)obj;
                                ctrlP.Enabled = !unchkNames.Contains(ctrlP.Name);
                            }
                            else if (obj is ComboBox)
                            {
                                var cboCtrl = (ComboBox)obj;
                                cboCtrl.Enabled = !unchkNames.Contains(cboCtrl.Name);
                            }
                            else if (obj is NumericUpDown)
                            {
                                var ctrlNumUpDwn = (NumericUpDown)obj;
                                ctrlNumUpDwn.Enabled = !unchkNames.Contains(ctrlNumUpDwn.Name);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the loop is logged to evLog, if it is set, and is not
                // rethrown.
                evLog?.WriteEntry("chkAddInvoice_CheckedChanged.\r\n" + ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Reloads the print-template map grid. The rows are cleared before the try block, so on
        /// any failure the grid is left empty and the error is logged.
        /// </summary>
        private void ZaladujGridaWzorcowWydrukow()
        {
            dgvWzorceWydukow.Rows.Clear();
            try
            {
                using (var dc = new model.emow2s(ConnEmo.ConnectionString))
                {
                    // Each lookup column is fetched with as. If a column is missing or is not a
                    // combo column, the following property assignment throws a
                    // NullReferenceException, which the catch logs.
                    GridViewComboBoxColumn cboGVCol1 =
                        dgvWzorceWydukow.Columns["wwm_TypDokumentu"] as GridViewComboBoxColumn;
                    cboGVCol1.DataSource = new BindingSource(DSA.Tables["wzorce_wydruku_typ_dokumentu"].DefaultView, null);
                    cboGVCol1.DisplayMember = "wzp_RAPORT_NAZWA"; //tabela wzorce_wydruku_typ_dokumentu
                    cboGVCol1.ValueMember = "wzp_id";
                    GridViewComboBoxColumn cboGVCol2 = dgvWzorceWydukow.Columns["wwm_Waluta"] as GridViewComboBoxColumn;
                    cboGVCol2.DataSource = new BindingSource(lCurrencies, null);
                    cboGVCol2.DisplayMember = "Display"; //tabela waluty
                    cboGVCol2.ValueMember = "SKU";
                    GridViewComboBoxColumn cboGVCol3 =
                        dgvWzorceWydukow.Columns["wwm_Pay"] as GridViewComboBoxColumn;
                    // Unlike the other lookup columns, this one is bound to the sorted sequence
                    // directly rather than through a BindingSource.
                    cboGVCol3.DataSource =
                        lormeVan.Get.Ustawienia.WFMAG.Dokumenty.OrderBy(w => w.nazwa);
                    cboGVCol3.DisplayMember = "nazwa";
                    cboGVCol3.ValueMember = "id";
                    GridViewComboBoxColumn cboGVCol4 =
                        dgvWzorceWydukow.Columns["wwm_WzorzecWydruku"] as GridViewComboBoxColumn;
                    cboGVCol4.DataSource = new BindingSource(DSA.Tables["wzorydruku"].DefaultView, null);
                    cboGVCol4.DisplayMember = "wz_RAPORT_NAZWA";
                    cboGVCol4.ValueMember = "wz_id";
                    GridViewComboBoxColumn cboGVCol5 = dgvWzorceWydukow.Columns["wwm_Country"] as GridViewComboBoxColumn;
                    cboGVCol5.DataSource = new BindingSource(DSA.Tables["dbo.Addrcountr"].DefaultView, null);
                    cboGVCol5.DisplayMember = "Name";
                    cboGVCol5.ValueMember = "Value";

                    // ToList runs the query while the data context is still open; a deferred query
                    // would only be enumerated after the using block had disposed dc.
                    dgvWzorceWydukow.DataSource = dc.wzorce_wydruku_mapa.Where(s => s.wwm_Ustawienie == IdUstawienia)
                            .ToList();
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry("ZaladujGridaWzorcowWydrukow. MapaStat_LoadData.\r\n" + ex.Message,
                    EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Persists grid changes to wzorce_wydruku_mapa as they happen. Only the first item of
        /// e.NewItems is handled, and events with no new items are ignored.
        /// </summary>
        private void dgvWzorceWydukow_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo gRow = e.NewItems[0] as GridViewDataRowInfo;
                    if (gRow != null)
                    {
                        using (var dc = new model.emow2s(ConnEmo.ConnectionString))
                        {
                            // TryParse leaves 0 in a variable when its cell is empty or not a
                            // number, so an empty document-type cell is stored as 0.
                            int iWzorzecWydruku = 0, iTypDokumentu = 0, iPay = 0;
                            // A missing currency defaults to EUR, and a missing country is stored
                            // as an empty string.
                            string sWaluta = gRow.Cells["wwm_Waluta"].Value == null
                                ? "EUR"
                                : gRow.Cells["wwm_Waluta"].Value?.ToString();
                            int.TryParse(gRow.Cells["wwm_TypDokumentu"].Value?.ToString(), out iTypDokumentu);
                            int.TryParse(gRow.Cells["wwm_WzorzecWydruku"].Value?.ToString(), out iWzorzecWydruku);
                            int.TryParse(gRow.Cells["wwm_Pay"].Value?.ToString(), out iPay);
                            // For an add, the new record is linked to the current settings record
                            // and then inserted.
                            if (e.Action == NotifyCollectionChangedAction.Add)
                            {
                                var oWzorzceWydrukuMapa = new model.wzorce_wydruku_mapa
                                {
                                    wwm_TypDokumentu = iTypDokumentu,
                                    wwm_WzorzecWydruku = iWzorzecWydruku,
                                    wwm_Ustawienie = IdUstawienia,
                                    wwm_Waluta = sWaluta,
                                    wwm_Country = gRow.Cells["wwm_Country"].Value != null ? gRow.Cells["wwm_Country"].Value.ToString() : "",
                                    wwm_Pay = iPay
                                };
                                dc.SingleInsert(oWzorzceWydrukuMapa);
                                // The generated key is written back into the row, so later edits
                                // and removals of this row can find its record by wwm_Id.
                                gRow.Cells["wwm_Id"].Value = oWzorzceWydrukuMapa.wwm_Id;
                            }
                            else
                            {
                                // This cast throws when the wwm_Id cell is null; the exception is
                                // caught and logged, and nothing is written to the table.
                                var id = (int)gRow.Cells["wwm_Id"].Value;
                                var oWzorzceWydrukuRow = dc.wzorce_wydruku_mapa.FirstOrDefault(x => x.wwm_Id == id);
                                // A removal deletes the record that was looked up by its id.
                                if (e.Action == NotifyCollectionChangedAction.Remove)
                                {
                                    dc.SingleDelete(oWzorzceWydrukuRow);
                                }
                                else
                                {
                                    // Any other action updates the stored record. Fields are
                                    // copied only when a print template is chosen (non-zero);
                                    // otherwise SingleUpdate is still called, with the record
                                    // unchanged.
                                    if (oWzorzceWydrukuRow != null)
                                    {
                                        int.TryParse(gRow.Cells["wwm_TypDokumentu"].Value?.ToString(), out iTypDokumentu);
                                        int.TryParse(gRow.Cells["wwm_WzorzecWydruku"].Value?.ToString(), out iWzorzecWydruku);
                                        if (iWzorzecWydruku != 0)
                                        {
                                            oWzorzceWydrukuRow.wwm_TypDokumentu = iTypDokumentu;
                                            oWzorzceWydrukuRow.wwm_WzorzecWydruku = iWzorzecWydruku;
                                            oWzorzceWydrukuRow.wwm_Waluta = sWaluta;
                                            oWzorzceWydrukuRow.wwm_Country = gRow.Cells["wwm_Country"].Value != null ? gRow.Cells["wwm_Country"].Value.ToString() : "";
                                            oWzorzceWydrukuRow.wwm_Pay = iPay;
                                        }
                                        dc.SingleUpdate(oWzorzceWydrukuRow);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    evLog?.WriteEntry("wzorce_wydruku_mapa.\r\n" + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        private void chkMakeTheProductionOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Only casts the sender; a sender that is not a RadCheckBox makes the cast throw
            // InvalidCastException.
            var control = (RadCheckBox)sender;
        }
    }
}
