/*
 * Keeps two grids on the shop-settings form in step with the database: the order-source grid and
 * the VAT mapping grid. Each RowsChanged handler takes the first changed row and opens its own
 * emow2s context from ConnEmo's connection string. Depending on the collection action, it then
 * inserts, deletes or updates one record tied to the shop in IdUstawienia. After an insert, the
 * generated key is written back into the row's Id cell, and later edit and remove events use that
 * cell to find the record. Exceptions are caught and written to evLog when it is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using wapro2sklep.model;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : Telerik.WinControls.UI.RadForm
    {
        #region RadGridView source

        /// <summary>
        /// Persists a change to the order-source grid straight to the database for the shop in
        /// IdUstawienia, opening a fresh context per event. Errors are caught and written to evLog
        /// when one is set, and the grid row is flagged with the error text.
        /// </summary>
        private void rGVSource_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {

            // Only events that carry rows are handled, and only the first item is processed, so a
            // change covering several rows persists just one of them.
            if ((e.NewItems != null) && (e.NewItems.Count > 0))
            {
                try
                {
                    // The as-cast yields null for items that are not data rows, and those are then
                    // skipped without any write.
                    GridViewDataRowInfo row = e.NewItems[0] as GridViewDataRowInfo;

                    if (row != null)
                    {
                        // A fresh context per event means each change is committed on its own;
                        // nothing is batched across rows.
                        using (model.emow2s context = new model.emow2s(this.ConnEmo.ConnectionString))
                        {
                            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Add)
                            {
                                // An empty Id cell counts as 0, which marks a row that has no
                                // database record yet.
                                int sId = (row.Cells["source_Id"].Value == null ? 0 : (int)row.Cells["source_Id"].Value);
                                // Insert only when no source with this name exists for the same
                                // shop and the row has no Id. For example, a second row named like
                                // an existing source of shop 5 is rejected, while the same name
                                // under another shop is accepted.
                                if (context.Sources.Where(a => a.source_Name == row.Cells["source_Name"].Value.ToString() && a.source_Sklep == this.IdUstawienia).Count() == 0 && sId == 0)
                                {

                                    // Empty cells fall back to defaults: empty strings for the
                                    // name and suffix, false for the two flags, 0 for warehouse
                                    // and classification, and "24" for source_ZapasowySymbol.
                                    model.Source source = new model.Source
                                    {
                                        source_Name = (row.Cells["source_Name"].Value == null ? string.Empty : row.Cells["source_Name"].Value.ToString()),
                                        source_Sklep = this.IdUstawienia,
                                        source_Krajowa = (row.Cells["source_Krajowa"].Value != null && (bool)row.Cells["source_Krajowa"].Value),
                                        source_Warehouse = (int?)(row.Cells["source_Warehouse"].Value == null ? 0 : (int)row.Cells["source_Warehouse"].Value),
                                        source_Exclude = (row.Cells["source_Exclude"].Value != null && (bool)row.Cells["source_Exclude"].Value),
                                        source_Suffix = (row.Cells["source_Suffix"].Value == null ? string.Empty : row.Cells["source_Suffix"].Value.ToString()),
                                        source_Klasyfikacja = (int?)(row.Cells["source_Klasyfikacja"].Value == null ? 0 : (int)row.Cells["source_Klasyfikacja"].Value),
                                        source_ZapasowySymbol = (row.Cells["source_ZapasowySymbol"].Value == null ? "24" : row.Cells["source_ZapasowySymbol"].Value.ToString())
                                    };
                                    context.SingleInsert(source);
                                    // Writing the generated key back into the row is what lets
                                    // later edit and remove events for this row find the record.
                                    row.Cells["source_Id"].Value = source.source_Id;

                                }
                                else
                                {
                                    // The rejected row stays in the grid with this error text, and
                                    // nothing is written to the database.
                                    row.ErrorText = "DM_32_628";
                                }
                            }
                            else if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove)
                            {
                                // A row that was never saved (Id 0) disappears from the grid only;
                                // no delete is issued.
                                int sId = (row.Cells["source_Id"].Value == null ? 0 : (int)row.Cells["source_Id"].Value);
                                var s = context.Sources.FirstOrDefault(a => a.source_Id == sId);
                                if (sId > 0)
                                {
                                    context.SingleDelete(s);
                                }
                            }
                            else
                            {
                                // Every other action is treated as an edit; the record is looked
                                // up by the row's Id, and an empty Id cell is looked up as 0.
                                var s = context.Sources.FirstOrDefault(a => a.source_Id == (row.Cells["source_Id"].Value == null ? 0 : (int)row.Cells["source_Id"].Value));


                                // When no record matches, the edit is dropped without setting an
                                // error on the row.
                                if (s != null)
                                {
                                    // Each field gets the same empty-cell default as on insert, so
                                    // clearing a cell stores that default rather than keeping the
                                    // previous value.
                                    s.source_ZapasowySymbol = (row.Cells["source_ZapasowySymbol"].Value == null ? "24" : row.Cells["source_ZapasowySymbol"].Value.ToString());
                                    s.source_Suffix = (row.Cells["source_Suffix"].Value == null ? string.Empty : row.Cells["source_Suffix"].Value.ToString());
                                    s.source_Krajowa = (row.Cells["source_Krajowa"].Value != null && (bool)row.Cells["source_Krajowa"].Value);
                                    s.source_Klasyfikacja = (int?)(row.Cells["source_Klasyfikacja"].Value == null ? 0 : (int)row.Cells["source_Klasyfikacja"].Value);
                                    s.source_Warehouse = (int?)(row.Cells["source_Warehouse"].Value == null ? 0 : (int)row.Cells["source_Warehouse"].Value);
                                    s.source_Name = (row.Cells["source_Name"].Value == null ? string.Empty : row.Cells["source_Name"].Value.ToString());
                                    s.source_Exclude = (row.Cells["source_Exclude"].Value != null && (bool)row.Cells["source_Exclude"].Value);

                                    context.SingleUpdate(s);
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // evLog is optional; without it, a failure shows only as the row's error text.
                    if (this.evLog != null)
                    {
                        this.evLog.WriteEntry($"Aktualizacja parametrów nie powiodła się:{ex.Message}", EventLogEntryType.Error);
                    }
                    // The row is fetched again from e.NewItems because the variable declared
                    // inside the try block is out of scope here.
                    GridViewDataRowInfo failedRow = e.NewItems[0] as GridViewDataRowInfo;
                    if (failedRow != null)
                    {
                        failedRow.ErrorText = ex.Message;
                    }
                }
            }

        }
        /// <summary>
        /// Persists the VAT mapping grid the same way as the source grid, with one context per
        /// event and the first changed row only. Inserts run without a duplicate check, and
        /// failures are only logged, never shown on the row.
        /// </summary>
        private void rGVMapaVAT_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if ((e.NewItems != null) && (e.NewItems.Count > 0))
            {

                try
                {
                    GridViewDataRowInfo row = e.NewItems[0] as GridViewDataRowInfo;


                    if (row != null)
                    {
                        using (model.emow2s context = new model.emow2s(this.ConnEmo.ConnectionString))
                        {
                            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Add)
                            {
                                // Empty cells fall back to empty strings for both VAT ids and the
                                // transaction type, "BD" for tax_Kraj, and false for the three
                                // flags.
                                model.tax_map tax = new model.tax_map
                                {
                                    tax_Sklep = this.IdUstawienia,
                                    tax_VatId = (row.Cells["tax_VatId"].Value == null ? string.Empty : row.Cells["tax_VatId"].Value.ToString()),
                                    tax_NewVatId = (row.Cells["tax_NewVatId"].Value == null ? string.Empty : row.Cells["tax_NewVatId"].Value.ToString()),
                                    tax_Kraj = (row.Cells["tax_Kraj"].Value == null ? "BD" : row.Cells["tax_Kraj"].Value.ToString()),
                                    tax_IsCompany = (row.Cells["tax_IsCompany"].Value != null && (bool)row.Cells["tax_IsCompany"].Value),
                                    tax_TypeTransaction = (row.Cells["tax_TypeTransaction"].Value == null ? string.Empty : row.Cells["tax_TypeTransaction"].Value.ToString()),
                                    tax_IsNet = (row.Cells["tax_IsNet"].Value != null && (bool)row.Cells["tax_IsNet"].Value),
                                    tax_NegativeVerified = (row.Cells["tax_NegativeVerified"].Value != null && (bool)row.Cells["tax_NegativeVerified"].Value)
                                };

                                context.SingleInsert(tax);
                                // Storing the new key in the row lets edits and removals of this
                                // row locate the record.
                                row.Cells["tax_Id"].Value = tax.tax_Id;
                            }
                            else
                            {
                                // The Id cell is cast without a null check, so an empty cell
                                // throws and the change ends in the catch block with nothing
                                // written.
                                int id = (int)row.Cells["tax_Id"].Value;
                                var r = context.tax_maps.FirstOrDefault(a => a.tax_Id == id);
                                // Remove and edit share this lookup; when no record matches,
                                // either action does nothing.
                                if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove)
                                {
                                    if (r != null)
                                    {
                                        context.SingleDelete(r);
                                    }

                                }
                                else
                                {
                                    if (r != null)
                                    {
                                        r.tax_IsNet = (row.Cells["tax_IsNet"].Value != null && (bool)row.Cells["tax_IsNet"].Value);
                                        // The same defaults as on insert apply, so clearing a cell
                                        // overwrites the stored value with the default.
                                        r.tax_Kraj = (row.Cells["tax_Kraj"].Value == null ? "BD" : row.Cells["tax_Kraj"].Value.ToString());
                                        r.tax_VatId = (row.Cells["tax_VatId"].Value == null ? string.Empty : row.Cells["tax_VatId"].Value?.ToString());
                                        r.tax_NewVatId = (row.Cells["tax_NewVatId"].Value == null ? string.Empty : row.Cells["tax_NewVatId"].Value.ToString());
                                        r.tax_IsCompany = (row.Cells["tax_IsCompany"].Value != null && (bool)row.Cells["tax_IsCompany"].Value);
                                        r.tax_TypeTransaction = (row.Cells["tax_TypeTransaction"].Value == null ? string.Empty : row.Cells["tax_TypeTransaction"].Value.ToString());
                                        r.tax_NegativeVerified = (row.Cells["tax_NegativeVerified"].Value != null && (bool)row.Cells["tax_NegativeVerified"].Value);

                                        context.SingleUpdate(r);
                                    }
                                }


                            }
                        }






                    }
                }
                catch (Exception ex)
                {
                    // The row gets no error text here, so when evLog is null a failed change
                    // leaves no visible trace.
                    if (this.evLog != null)
                    {
                        this.evLog.WriteEntry($"Aktualizacja parametrów mapy podatkowej nie powiodła się:{ex.Message}", EventLogEntryType.Error);
                    }
                }

            }
        }
        #endregion
    }
}
