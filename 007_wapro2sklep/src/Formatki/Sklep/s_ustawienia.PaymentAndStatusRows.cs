/*
 * Writes edits from three Telerik grids on the shop settings form straight to the database through
 * the emow2s context. Each RowsChanged handler takes the first changed row, reads its cells, looks
 * up the matching record by id and then deletes, updates or inserts it. The payment and
 * status-mapping grids can do all three, while the status notification grid only updates records
 * that already exist. New payment and status-mapping records are tied to the form's IdUstawienia
 * value. Each handler catches its own exceptions, but each grid reports them differently.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using wapro2sklep.model;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using bralaVik.Helpers;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Keeps the Payment table in step with the payment grid. A removed row that has a stored
        /// record deletes that record after its mappings are handled, an edited row updates its
        /// record and a row with no stored record inserts one.
        /// </summary>
        private void RGVPayment_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    // Only the first changed item is handled, so when several rows change in one
                    // event, the others are not saved here.
                    GridViewDataRowInfo row = e.NewItems[0] as GridViewDataRowInfo;
                    if (row != null)
                    {
                        using (emow2s conn = new emow2s(ConnEmoStr))
                        {
                            // The id cell must hold a boxed int. A null or any other type makes
                            // this cast throw, and the catch below reports it.
                            int id = (int)row.Cells["payment_Id"].Value;
                            Payment entry = conn.Payments.Where(p => p.payment_Id == id).FirstOrDefault();

                            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove && entry != null)
                            {
                                // Template mappings are matched by payment id, but Payment Sales
                                // mappings in platnosci_mapa are matched by payment name, so only
                                // mappings under the stored name are found.
                                List<global::wapro2sklep.model.PaymentMap> pm = conn.PaymentMaps.Where(p => p.pmap_Payment == entry.payment_Id).ToList();
                                List<platnosci_mapa> pm1 = conn.platnosci_mapa.Where(p => p.platm_Nazwa.Equals(entry.payment_Name)).ToList();

                                // The payment is deleted only if the user agrees to every mapping
                                // question that is asked. With no mappings, no question is asked
                                // and the payment is deleted directly.
                                bool usuń = true;

                                if (pm.Count > 0)
                                {
                                    if (MessageBox.Show(this, "Mapowanie w szablonie dla: " + entry.payment_Name + ". Czy usunąć mapowanie?", "Wapro],Sklep", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // The mappings are deleted at once, before the second
                                        // question and before the payment itself. A later No keeps
                                        // the payment but leaves these mappings deleted.
                                        conn.BulkDelete(pm);
                                    }
                                    else
                                    {
                                        usuń = false;
                                    }
                                }

                                if (pm1.Count > 0)
                                {
                                    if (MessageBox.Show(this, "Mapowanie w Payment Sales dla płatności: " + entry.payment_Name + ". Czy usunąć mapowanie?", "Wapro],Sklep", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        conn.BulkDelete(pm1);
                                    }
                                    else
                                    {
                                        usuń = false;
                                    }

                                }

                                if (usuń)
                                {
                                    conn.SingleDelete(entry);
                                }
                            }
                            else
                            {
                                // When the action is not Remove, an existing payment is updated
                                // from the row. A null payment_Name value throws here, and the
                                // catch below logs or shows it.
                                if (entry != null)
                                {
                                    entry.payment_Name = row.Cells["payment_Name"].Value.ToString();
                                    // A null numeric cell becomes 0 and a null company name
                                    // becomes an empty string. A non-null value that is not an int
                                    // makes the cast throw.
                                    entry.payment_Fiscal = row.Cells["payment_Fiscal"].Value != null ? (int)row.Cells["payment_Fiscal"].Value : 0;
                                    entry.payment_CompanyName = row.Cells["payment_CompanyName"].Value == null ? string.Empty : row.Cells["payment_CompanyName"].Value.ToString();
                                    entry.payment_ShopId = row.Cells["payment_ShopId"].Value != null ? (int)row.Cells["payment_ShopId"].Value : 0;
                                    conn.SingleUpdate(entry);
                                }
                                else
                                {
                                    // The new payment belongs to the settings record currently
                                    // open in the form, through IdUstawienia.
                                    entry = new Payment
                                    {
                                        payment_Setting = IdUstawienia,
                                        payment_CompanyName = row.Cells["payment_CompanyName"].Value != null ? row.Cells["payment_CompanyName"].Value.ToString() : string.Empty,
                                        payment_Name = row.Cells["payment_Name"].Value.ToString(),
                                        payment_Fiscal = row.Cells["payment_Fiscal"].Value != null ? (int)row.Cells["payment_Fiscal"].Value : 0,
                                        payment_ShopId = row.Cells["payment_ShopId"].Value != null ? (int)row.Cells["payment_ShopId"].Value : 0
                                    };

                                    conn.SingleInsert(entry);
                                    // The id read from entry after the insert is written into the
                                    // row, so later edits of the row look up this record by id
                                    // instead of inserting it again.
                                    row.Cells["payment_Id"].Value = entry.payment_Id;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are written to the event log when evLog is set. Otherwise the
                    // error is shown to the user.
                    if (evLog != null)
                        evLog.WriteEntry("Błąd : " + ex.Message, EventLogEntryType.Error);
                    else
                        MessageBox.Show(this, "Błąd : " + ex.Message, "Wapro],Sklep", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Saves the status mapping grid to status_mapa. Every action, removal included, must pass
        /// the same validation before anything is saved.
        /// </summary>
        private void dgvStatusyMapa_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo row = e.NewItems[0] as GridViewDataRowInfo;
                    if (row != null)
                    {
                        using (emow2s conn = new emow2s(ConnEmo.ConnectionString))
                        {
                            int id = 0;
                            int sprogram = 0;
                            int typ = 0;
                            // The id comes from the first column by position. A null cell throws,
                            // and text that does not parse leaves id at 0, so the lookup then
                            // searches for statm_Id 0.
                            int.TryParse(row.Cells[0].Value.ToString(), out id);
                            bool zaplacone = false;
                            // The column key is used exactly as written, including its trailing
                            // space. A missing or unparsable value leaves the flag false.
                            if (row.Cells["status_Zaplacone "].Value != null)
                                bool.TryParse(row.Cells["status_Zaplacone "].Value.ToString(), out zaplacone);

                            int ssklep = 0;
                            if (row.Cells["statm_StatusSklep"].Value != null)
                                int.TryParse(row.Cells["statm_StatusSklep"].Value.ToString(), out ssklep);

                            if (row.Cells["statm_StatusProgram"].Value != null)
                                int.TryParse(row.Cells["statm_StatusProgram"].Value.ToString(), out sprogram);

                            if (row.Cells["statm_Typ"].Value != null)
                                int.TryParse(row.Cells["statm_Typ"].Value.ToString(), out typ);

                            // A value of 0 counts as unfilled, whether the cell was null or failed
                            // to parse. For example, a program status of "5" with an empty type
                            // leaves typ at 0, so the row gets the type error text and nothing is
                            // saved or deleted.
                            if (sprogram == 0)
                                row.ErrorText = "Musi być wypełnione pole dla statusu z  programu";
                            else if (typ == 0)
                                row.ErrorText = "Musi być wypełnione pole dla typu statusu Markedplace";
                            else
                            {
                                 var entry = conn.status_mapa.Where(p => p.statm_Id == id).FirstOrDefault();

                                // Deletion goes through the tracked context: the record found
                                // above is removed and SaveChanges commits it.
                                if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove && entry != null)
                                {
                                    conn.status_mapa.Remove(entry);
                                    conn.SaveChanges();
                                }
                                else
                                {
                                    // An update saves the paid flag, the shop status, the program
                                    // status and the type.
                                    if (entry != null)
                                    {
                                        entry.status_Zaplacone = zaplacone;
                                        entry.statm_StatusSklep = ssklep;
                                        entry.statm_StatusProgram = sprogram;
                                        entry.statm_Typ = typ;
                                        conn.SaveChanges();
                                    }
                                    else
                                    {
                                        // The new mapping is linked to the form's IdUstawienia
                                        // through statm_Sklep, and the parsed values are stored as
                                        // they are.
                                        entry = new status_mapa
                                        {
                                            statm_Sklep = IdUstawienia,
                                            statm_StatusProgram = sprogram,
                                            statm_StatusSklep = ssklep,
                                            status_Zaplacone = zaplacone,
                                            statm_Typ = typ
                                        };

                                        conn.status_mapa.Add(entry);
                                        conn.SaveChanges();
                                    }
                                }
                            }                           

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other two grids, this handler always shows errors in a message
                    // box and never uses evLog.
                    MessageBox.Show(this, "Statusy Mapowanie Błąd : " + ex.Message, "Wapro],Sklep", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies edits from the status notification grid into existing statusy records. Every
        /// action goes down this update path, so no record is ever inserted or deleted here.
        /// </summary>
        private void dgKomuniakty_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo row = e.NewItems[0] as GridViewDataRowInfo;
                    if (row != null)
                    {


                        using (emow2s conn = new emow2s(ConnEmoStr))
                        {
                            int id = (int)row.Cells["st_Id"].Value;
                            // The lookup also requires st_Sklep to match the open settings id, so
                            // a row whose id belongs to another shop's statuses finds nothing and
                            // changes nothing.
                            statusy entry = conn.statusy.Where(p => p.st_Id ==   id && p.st_Sklep == IdUstawienia).FirstOrDefault();

                            if (entry != null)
                            {
                                // A null checkbox cell is saved as false. A non-null value that is
                                // not a bool makes the cast throw.
                                entry.st_SMS = row.Cells["st_SMS"].Value != null && (bool)row.Cells["st_SMS"].Value;
                                entry.st_Termin = row.Cells["st_Termin"].Value != null && (bool)row.Cells["st_Termin"].Value;
                                entry.st_TerminDni = row.Cells["st_TerminDni"].Value == null ? 0 : (int)row.Cells["st_TerminDni"].Value;
                                entry.st_Email = row.Cells["st_Email"].Value == null ? string.Empty : row.Cells["st_Email"].Value?.ToString();
                                entry.st_Paczki = row.Cells["st_Paczki"].Value != null && (bool)row.Cells["st_Paczki"].Value;
                                // A null branch cell leaves the stored st_Oddzial unchanged
                                // instead of resetting it.
                                if (row.Cells["st_Oddzial"].Value != null)
                                    entry.st_Oddzial = (int)row.Cells["st_Oddzial"].Value;
                                
                                 conn.SaveChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An error is written to evLog when it is set. Otherwise it is dropped without
                    // telling the user.
                    if (evLog != null)
                        evLog.WriteEntry("Błąd : " + ex.Message, EventLogEntryType.Error);
                }
            }
        }
    }

}
