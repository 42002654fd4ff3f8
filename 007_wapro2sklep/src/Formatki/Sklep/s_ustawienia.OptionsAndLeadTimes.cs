/*
 * Handlers on the shop settings form that keep related options consistent and load lead times from
 * the shop web service. Most handlers enable, disable or clear dependent controls when a checkbox
 * changes; some pairs are mutually exclusive and detach the partner's handler while changing it.
 * The lead-time button runs a background worker. Its DoWork calls LadowanieWebCzasuRealizacji,
 * which upserts shop statuses into the local database and refills the shared lCzasRealizacji list;
 * if ExistsTable reports the availability table, LadowanieCzasDostepnosc then rebuilds it in DSA.
 * ZaladujCzasDostepnosci binds the grid's two lead-time combo columns to lCzasRealizacji, so their
 * choices reflect the most recent load.
 */
using bralaVik.Helpers;
using bralaVik.Rejestry.Helpers;
using lormeVan.Get;
using lormeVan.Get.Ustawienia;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface.Status;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Checking disables the series filter, status-change options and the invoice checkboxes,
        /// and unchecks those checkboxes; only cbInvoiceOrderStatus becomes active. Unchecking
        /// re-enables them but leaves them unchecked, so earlier choices are not restored. The
        /// combo boxes are only disabled, never reset.
        /// </summary>
        private void chkInvoicInERPOrder_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            if (a.Checked)
            {
                cbInvoiceFiltrSeria.Enabled = false;
                cbInvoiceChangeStatus.Enabled = false;
                cbInvoiceStatus.Enabled = false;
                cbInvoiceOrderStatus.Enabled = true;

                chkIsSendShopInvoice.Enabled = false;
                chkIsSendShopInvoice.Checked = false;

                chkOnlyInvoice.Enabled = false;
                chkOnlyInvoice.Checked = false;

                chkInvoiceOnlyPaid.Enabled = false;
                chkInvoiceOnlyPaid.Checked = false;

                chkInvoiceOnlyOrderExist.Enabled = false;
                chkInvoiceOnlyOrderExist.Checked = false;

                chkInvoiceOrginalData.Enabled = false;
                chkInvoiceOrginalData.Checked = false;

                chkInvoiceNumeracjaReczna.Enabled = false;
                chkInvoiceNumeracjaReczna.Checked = false;
            }
            else
            {
                cbInvoiceFiltrSeria.Enabled = true;
                chkIsSendShopInvoice.Enabled = true;
                chkOnlyInvoice.Enabled = true;
                chkInvoiceOnlyPaid.Enabled = true;
                chkInvoiceOnlyOrderExist.Enabled = true;
                chkInvoiceOrginalData.Enabled = true;

                cbInvoiceChangeStatus.Enabled = true;
                chkInvoiceNumeracjaReczna.Enabled = true;
                cbInvoiceStatus.Enabled = true;

                cbInvoiceOrderStatus.Enabled = false;
            }
        }

        private void chkFormOnlyInvoice_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;

            // The invoice-email handler is detached while its checkbox is cleared, so its else
            // branch does not run and re-enable controls during this change. It is re-attached on
            // both branches.
            chkFormOnlyInvoiceEmail.CheckStateChanged -= chkFormOnlyInvoiceEmail_CheckedChanged;
            if (a.Checked)
            {
                chkFormOnlyInvoiceEmail.Checked = false;
                chkFormOnlyInvoiceEmail.Enabled = false;

                chkFormOnlyReceiptEmail.Checked = false;
                chkFormOnlyReceiptEmail.Enabled = false;
            }
            else
            {
                chkFormOnlyInvoiceEmail.Enabled = true;
                chkFormOnlyReceiptEmail.Enabled = true;
            }
            chkFormOnlyInvoiceEmail.CheckStateChanged += chkFormOnlyInvoiceEmail_CheckedChanged;
        }

        /// <summary>
        /// Mirror of chkFormOnlyInvoice_CheckedChanged: checking clears and disables the plain
        /// invoice and receipt options. Only the chkFormOnlyInvoice handler is detached around the
        /// change.
        /// </summary>
        private void chkFormOnlyInvoiceEmail_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;

            chkFormOnlyInvoice.CheckStateChanged -= chkFormOnlyInvoice_CheckedChanged;
            if (a.Checked)
            {
                chkFormOnlyInvoice.Checked = false;
                chkFormOnlyInvoice.Enabled = false;

                chkFormOnlyReceipt.Checked = false;
                chkFormOnlyReceipt.Enabled = false;
            }
            else
            {
                chkFormOnlyInvoice.Enabled = true;
                chkFormOnlyReceipt.Enabled = true;
            }
            chkFormOnlyInvoice.CheckStateChanged += chkFormOnlyInvoice_CheckedChanged;
        }

        /// <summary>
        /// While this option is checked, chkOpisW2S is forced off and locked; unchecking only
        /// unlocks it.
        /// </summary>
        private void chkIMPE_ART_EXTRA_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;

            if (a.Checked)
            {
                chkOpisW2S.Checked = false;
                chkOpisW2S.Enabled = false;
            }
            else
            {
                chkOpisW2S.Enabled = true;
            }
        }

        /// <summary>
        /// The order-source text box is editable only while checked; unchecking erases its text so
        /// no hidden value is kept.
        /// </summary>
        private void chkAlwaysOrderId_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;

            if (a.Checked)
            {
                txtSelectedOrderSource.ReadOnly = false;
            }
            else
            {
                txtSelectedOrderSource.Text = string.Empty;
                txtSelectedOrderSource.ReadOnly = true;
            }
        }

        /// <summary>
        /// Both multi-shop inputs follow the checkbox. On uncheck the combo is reset to "brak",
        /// which needs an item with that value to select anything.
        /// </summary>
        private void chkWieleSklepow_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            txtWieleSklepow.Enabled = a.Checked;
            cBpoleSklep.Enabled = a.Checked;

            if (!a.Checked)
            {
                cBpoleSklep.SelectedValue = "brak";
                txtWieleSklepow.Text = string.Empty;
            }
        }

        private void chkStanWieleBaz_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            lVStanyWieleBaz.Enabled = a.Checked;
        }

        /// <summary>
        /// Finds the sl_cechy row by id in a fresh context, sets both flags and saves. An unknown
        /// id changes nothing. Exceptions are only written to evLog, if one is set, so the caller
        /// never learns whether the save happened.
        /// </summary>
        private void ZmianaCechy(int id, bool eksport, bool isText)
        {
            try
            {
                using (model.emow2s db = new model.emow2s(ConnEmoStr))
                {
                    model.sl_cechy q = db.sl_cechy.Where(a => a.slc_Id == id).FirstOrDefault();
                    if (q != null)
                    {
                        q.slc_Eksport = eksport;
                        q.slc_IsText = isText;
                        db.SaveChanges();
                    }
                }
            }
            catch (Exception e)
            {
                evLog?.WriteEntry($"s_ustawienia: {e.Message}", EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// This and chkTabeleDodatkowe are mutually exclusive. Handlers stay attached, so
        /// unchecking the other box runs its handler, which disables its grid and does nothing more
        /// because it is now unchecked.
        /// </summary>
        private void chkCechyPolaDodatkowe_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            dgvCechyPolaDodatkowe.Enabled = a.Checked;
            if (a.Checked)
                chkTabeleDodatkowe.Checked = false;
        }

        private void chkTabeleDodatkowe_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            dgvTabeleDodatkowePola.Enabled = a.Checked;
            if (a.Checked)
                chkCechyPolaDodatkowe.Checked = false;
        }

        /// <summary>
        /// The fiscal brand and device combos and chkInvoiceOnlyPoland are usable only while
        /// checked; unchecking also clears chkInvoiceOnlyPoland.
        /// </summary>
        private void chkInvoiceDetal_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            if (a.Checked)
            {
                cbInvoiceFiscalBrand.Enabled = true;
                cbInvoiceFiscalDevice.Enabled = true;
                chkInvoiceOnlyPoland.Enabled = true;
            }
            else
            {
                chkInvoiceOnlyPoland.Enabled = false;
                chkInvoiceOnlyPoland.Checked = false;
                cbInvoiceFiscalBrand.Enabled = false;
                cbInvoiceFiscalDevice.Enabled = false;
            }
        }

        /// <summary>
        /// Only checking acts. Inside this branch !a.Checked is always false, so
        /// chkNiezaktualizowane is cleared with its handler detached.
        /// chkPominAktualizacjeProdukty_Sklep is cleared too. Unchecking changes nothing else.
        /// </summary>
        private void chkProduktRoznica_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            if (a.Checked)
            {
                chkNiezaktualizowane.CheckStateChanged -= chkNiezaktualizowane_CheckedChanged;
                chkNiezaktualizowane.Checked = !a.Checked;
                chkNiezaktualizowane.CheckStateChanged += chkNiezaktualizowane_CheckedChanged;
                chkPominAktualizacjeProdukty_Sklep.Checked = false;
            }
        }

        /// <summary>
        /// Reverse half of the exclusive pair. Unlike chkProduktRoznica_CheckedChanged, it leaves
        /// chkPominAktualizacjeProdukty_Sklep unchanged.
        /// </summary>
        private void chkNiezaktualizowane_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            if (a.Checked)
            {
                chkProduktRoznica.CheckStateChanged -= chkProduktRoznica_CheckedChanged;
                chkProduktRoznica.Checked = !a.Checked;
                chkProduktRoznica.CheckStateChanged += chkProduktRoznica_CheckedChanged;
            }
        }

        private void chkWieleBaz_CheckedChanged(object sender, EventArgs e)
        {
            RadCheckBox a = (RadCheckBox)sender;
            if (a.Checked)
            {
                txtDBname.Enabled = true;
            }
            else
            {
                txtDBname.Enabled = false;
            }
        }

        private void linkSMSAPI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the string stored in the link's LinkData through the shell, so the system's
            // default handler for that target is used.
            Process.Start(e.Link.LinkData.ToString());
        }

        private void butZaladujCzasRealizacji_Click(object sender, EventArgs e)
        {
            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException while the worker is
            // busy. Disabling the button first blocks a second click from starting it again.
            butZaladujCzasRealizacji.Enabled = false;
            rWBMain.StartWaiting();
            bWCzasRealizacji.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. The web load comes first, so the availability table is
        /// rebuilt only after the local lead-time and status tables are updated, and only if the
        /// table was already loaded.
        /// </summary>
        private void bWCzasRealizacji_DoWork(object sender, DoWorkEventArgs e)
        {
            LadowanieWebCzasuRealizacji();
            if (ExistsTable("czas_dostepnosc_dostawy"))
            {
                LadowanieCzasDostepnosc(true);
            }
        }

        private void LadowanieWebCzasuRealizacji()
        {
            // The list is recreated before the try, so a failed load leaves it empty or partial
            // rather than holding the previous results.
            lCzasRealizacji = new List<ShopStatus>();
            try
            {
                ixraLio.Eksport.statusy statusy = new ixraLio.Eksport.statusy("S_ustawienia", IdUstawienia, uWebserwis, uProdukty, ConnEmoStr);
                List<ShopStatus> l = statusy.GETczasRealizacji();
                // Records which web service the statusy object used; it is read after the GET
                // call.
                JakiWebserwis = statusy.Webserwis;

                using (model.emow2s db = new model.emow2s(ConnEmo.ConnectionString))
                {
                    List<model.sl_czas_realizacji> lDodaj = new List<model.sl_czas_realizacji>();
                    List<model.sl_czas_realizacji> lAktualizuj = new List<model.sl_czas_realizacji>();

                    foreach (ShopStatus s in l)
                    {
                        int id = 0;
                        // Ids come from ToString and TryParse, so a non-numeric id such as "abc"
                        // becomes 0 and is matched against scr_SklepId 0.
                        int.TryParse(s.Id.ToString(), out id);
                        // Upsert key is the pair of shop settings id and shop-side id. Each status
                        // costs one query. Rows queued in lDodaj are not yet in the database, so a
                        // repeated id within one response is queued twice.
                        model.sl_czas_realizacji q = db.sl_czas_realizacji.Where(a => a.scr_Sklep == IdUstawienia && a.scr_SklepId == id).FirstOrDefault();
                        if (q == null)
                        {
                            lDodaj.Add(new model.sl_czas_realizacji
                            {
                                scr_Sklep = IdUstawienia,
                                scr_SklepId = id,
                                scr_Nazwa = s.Name.ToString(),
                                scr_SKU = s.SKU
                            });
                        }
                        else
                        {
                            q.scr_Nazwa = s.Name.ToString();
                            q.scr_SKU = s.SKU;
                            lAktualizuj.Add(q);
                        }

                        // Only Id and Name are copied, and the original Id is kept, not the parsed
                        // one. That matches the ValueMember the grid combos use.
                        lCzasRealizacji.Add(new ShopStatus { Id = s.Id, Name = s.Name });
                    }

                    // Inserts and updates are written in bulk after the loop instead of per row.
                    db.BulkInsert(lDodaj);
                    db.BulkUpdate(lAktualizuj);

                    // Second pass over product availability statuses. New rows get an empty SKU;
                    // existing rows are only renamed, so their SKU is kept.
                    l = statusy.GETDostepnoscProduktow();
                    List<model.statusy_produktu> lDodajD = new List<model.statusy_produktu>();
                    List<model.statusy_produktu> lAktualizujD = new List<model.statusy_produktu>();
                    foreach (ShopStatus s in l)
                    {
                        int id = 0;
                        int.TryParse(s.Id.ToString(), out id);
                        model.statusy_produktu q = db.statusy_produktu.Where(a => a.stp_Sklep == IdUstawienia && a.stp_SklepId == id).FirstOrDefault();
                        if (q == null)
                        {
                            lDodajD.Add(new model.statusy_produktu
                            {
                                stp_Nazwa = s.Name.ToString(),
                                stp_Sklep = IdUstawienia,
                                stp_SklepId = id,
                                stp_SKU = ""
                            });
                        }
                        else
                        {
                            q.stp_Nazwa = s.Name.ToString();
                            lAktualizujD.Add(q);
                        }
                    }

                    db.BulkInsert(lDodajD);
                    db.BulkUpdate(lAktualizujD);
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry($"LadowanieWebCzasuRealizacji: {ex.Message}", EventLogEntryType.Error);
            }
        }

        private void LadowanieCzasDostepnosc(bool sprawdz)
        {
            // Opens its own SqlConnection for the settings object and closes it when done. The
            // object from Fabryka.GetUstawienia(3, …) needs IdUstawienia and Conn set before
            // LadowanieCzasDostepnosc is called; sprawdz is passed through unchanged.
            using (SqlConnection csql = new SqlConnection(Form1.GetConnStr(10)))
            {
                csql.Open();

                IUstawienia iu = Fabryka.GetUstawienia(3, ConnStr, ConnEmoStr);

                iu.IdUstawienia = IdUstawienia;
                iu.Conn = csql;

                // A DataSet does not accept two tables with the same name, so any existing copy is
                // removed before the fresh table is added.
                if (ExistsTable("czas_dostepnosc_dostawy"))
                    DSA.Tables.Remove("czas_dostepnosc_dostawy");
                DSA.Tables.Add(iu.LadowanieCzasDostepnosc(sprawdz));

                iu.Dispose(); iu = null;
                csql.Close();
            }
        }

        private void ZaladujCzasDostepnosci()
        {
            // Clears rows left from an earlier binding before the grid is bound again.
            if (dgvCzasDostepnosc.Rows.Count > 0) dgvCzasDostepnosc.Rows.Clear();

            try
            {
                // WooCommerce shows the extra quantity inputs and the two lead-time columns. Other
                // types hide only the inputs; nothing here hides the columns.
                if (uWebserwis.typWebserwisu == "WooCommerce")
                {
                    mTxtProdDostIle.Visible = true;
                    mTxtProdNieIle.Visible = true;

                        foreach (GridViewDataColumn column in dgvCzasDostepnosc.Columns)
                    {
                        switch (column.Name)
                        {
                               case "czaspc":
                                column.IsVisible = true;
                                break;
                            
                               case "czaspo":
                                column.IsVisible = true;
                                break;
                        }
                    }
                }
                else
                {
                    mTxtProdDostIle.Visible = false;
                    mTxtProdNieIle.Visible = false;
                }

                List<model.czas_typ> tlist = null;
                using (model.emow2s db = new model.emow2s(ConnEmoStr))
                {
                    // ToList materialises the types before the context is disposed, so the combo
                    // column keeps a usable list.
                    tlist = db.czas_typ.ToList();

                    // The as-casts give null if a column is missing or is not a combo column. The
                    // resulting NullReferenceException is caught below and only logged.
                    GridViewComboBoxColumn aa1 = dgvCzasDostepnosc.Columns["typ"] as GridViewComboBoxColumn;
                    aa1.DataSource = tlist;
                    aa1.DisplayMember = "czast_Nazwa";
                    aa1.ValueMember = "czast_Id";

                    GridViewComboBoxColumn aa2 = dgvCzasDostepnosc.Columns["czaspc"] as GridViewComboBoxColumn;
                    // Both lead-time columns share the same lCzasRealizacji list. If no load has
                    // run yet, it may be empty or null, and the cells then have no names to show.
                    aa2.DataSource = lCzasRealizacji;
                    aa2.DisplayMember = "Name";
                    aa2.ValueMember = "Id";

                    GridViewComboBoxColumn aa3 = dgvCzasDostepnosc.Columns["czaspo"] as GridViewComboBoxColumn;
                    aa3.DataSource = lCzasRealizacji;
                    aa3.DisplayMember = "Name";
                    aa3.ValueMember = "Id";

                    // Rows are filtered to the current shop and materialised inside the using
                    // block, so the grid source stays valid after the context is disposed.
                    dgvCzasDostepnosc.DataSource = db.czas_realizacji.Where(a => a.czasr_Sklep == IdUstawienia).ToList();
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry($"s_ustawienia: {ex.Message}", EventLogEntryType.Error);
            }
        }
    }
}
