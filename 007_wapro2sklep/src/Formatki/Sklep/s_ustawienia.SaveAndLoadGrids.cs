/*
 * Copies the settings form's controls into settings objects and fills the form's Telerik grids
 * from the shop database. The Zapisz methods read combo boxes, a checked list view and text boxes
 * into uProdukty, uSMTP and ZapiszRejestryWielBazStany. Each Zaladuj method first gives the grid's
 * lookup combo columns their data sources, then binds rows filtered by IdUstawienia, using its own
 * short-lived emow2s context on ConnEmo. Load errors are caught and written to evLog when it is
 * set. Closing is refused while bWLoad is busy; otherwise Conn and ConnEmo are closed.
 */
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using lormeVan;
using lormeVan.Get.Ustawienia;
using ixraLio.Eksport.Interface.Status;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        private void ZapiszPolaWlasne()
        {
            // An unselected combo box saves an empty string instead of null, so a cleared choice
            // overwrites the previous setting rather than being skipped.
            uProdukty.PwStart = cBpwStart.SelectedValue != null ? cBpwStart.SelectedValue.ToString() : string.Empty;
            uProdukty.PwNowosc = cBpwNowosc.SelectedValue != null ? cBpwNowosc.SelectedValue.ToString() : string.Empty;
            uProdukty.PwPromocja = cBpwPromocja.SelectedValue != null ? cBpwPromocja.SelectedValue.ToString() : string.Empty;
            uProdukty.PwBestseller = cBpwBestseller.SelectedValue != null ? cBpwBestseller.SelectedValue.ToString() : string.Empty;
            uProdukty.PwZapowiedz = cBpwZapowiedz.SelectedValue != null ? cBpwZapowiedz.SelectedValue.ToString() : string.Empty;
            uProdukty.PwDostawa = cBpwDostawa.SelectedValue != null ? cBpwDostawa.SelectedValue.ToString() : string.Empty;
            uProdukty.PwMinimalna = cBpwMinimalna.SelectedValue != null ? cBpwMinimalna.SelectedValue.ToString() : string.Empty;
            uProdukty.PwNegocjacja = cBpwNegocjacja.SelectedValue != null ? cBpwNegocjacja.SelectedValue.ToString() : string.Empty;
            uProdukty.PwGaugeProductWeight = cBpwGaugeProductWeight.SelectedValue != null ? cBpwGaugeProductWeight.SelectedValue.ToString() : string.Empty;

            uProdukty.PwPole1 = CBpwPole1.SelectedValue != null ? CBpwPole1.SelectedValue.ToString() : string.Empty;
            uProdukty.PwPole2 = CBpwPole2.SelectedValue != null ? CBpwPole2.SelectedValue.ToString() : string.Empty;
            uProdukty.PwPole3 = CBpwPole3.SelectedValue != null ? CBpwPole3.SelectedValue.ToString() : string.Empty;
            uProdukty.PwPole4 = CBpwPole4.SelectedValue != null ? CBpwPole4.SelectedValue.ToString() : string.Empty;
        }
        private void ZapiszWieleBazStany()
        {
            string sBazy = string.Empty;
            // Builds a semicolon-separated list from column 1 of each checked item, in list order,
            // so checking rows with "A" and "C" gives "A;C;".
            foreach (ListViewItem item in this.lVStanyWieleBaz.Items)
            {
                if (item.Checked == true)
                {
                    sBazy += $"{item.SubItems[1].Text};";
                }
            }
            // The trailing separator is cut, turning "A;C;" into "A;C". With nothing checked, an
            // empty string is saved instead, which also keeps Substring from getting a length of
            // -1.
            if (sBazy != string.Empty)
            {
                this.ZapiszRejestryWielBazStany(sBazy.Substring(0, sBazy.Length - 1));
            }
            else
            {
                this.ZapiszRejestryWielBazStany(string.Empty);
            }
        }
        private void ZapiszSMTP()
        {
            uSMTP.Host = this.txtHost.Text;
            uSMTP.User = this.txtUser.Text;
            uSMTP.Pwd = this.txtPwd.Text;
            uSMTP.Mail = this.txtMail.Text;
            uSMTP.To = this.txtTo.Text;

            // TryParse's result is ignored. Text such as "" or "587a" leaves port at 0, and 0 is
            // what gets stored.
            int port = 0;
            Int32.TryParse(this.txtPort.Text, out port);
            uSMTP.Port = port;

            // SSL and TLS are stored as two independent flags, so both can be saved as true
            // together.
            uSMTP.SMTPSSL = chkSMTPSSL.Checked;
            uSMTP.SMTPTLS = chkSMTPTLS.Checked;
            uSMTP.InnyPriorytetWysylkiEmail = chkSMTPInnyPriorWysylkiEmail.Checked;
        }
        private void butZapisz_Click(object sender, EventArgs e)
        {
            //Zapisuje
            butZapisz.Enabled = false;
            // The button stays disabled while ZapiszWszystko runs and is re-enabled before the
            // question below is shown.
            this.ZapiszWszystko();
            butZapisz.Enabled = true;
			// After a save the user chooses whether to leave. Yes closes the form, which raises
			// FormClosing and may still be refused there while loading runs. No keeps the form
			// open for more edits.
			if (MessageBox.Show(this,
			  "Zakończyć pracę?",
			  "System",
			  MessageBoxButtons.YesNo,
			  MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				this.Close();
			}
		}
        private void s_ustawienia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the background load is running, the close is cancelled with a message. This
            // way Conn and ConnEmo below are only closed once loading has finished.
            if (this.bWLoad.IsBusy == true)
            {
                MessageBox.Show(this, "Trwa wczytywanie danych!", "System", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            GC.Collect();
            // Both connections are closed on every close that goes ahead, whether or not anything
            // was saved.
            this.Conn.Close();
            this.ConnEmo.Close();
        }

        private void ZaladujGridaMapaVAT()
        {
            // Old rows are cleared first. If anything below throws, the grid stays empty and the
            // error is only logged.
            this.rGVMapaVAT.Rows.Clear();
            try
            {
                // The rates the context menu offers as defaults inside and outside the EU.
                this.dGVStawki.DataSource = DSA.Tables["VAT"];
                using (model.emow2s dc = new model.emow2s(this.ConnEmo.ConnectionString))
                {
                    // The lookup columns get their data sources before the grid rows are bound, so
                    // each cell can resolve its stored code to a display name. Each is bound only
                    // when the ERP loaded its ModuleVAT, TaxRate, ClassVAT or TypePodmiotu table
                    // into DSA (WAPRO MAG loads none of them), as the source grid binds its own.
                    GridViewComboBoxColumn comboBox = this.rGVMapaVAT.Columns["moduleVAT"] as GridViewComboBoxColumn;
                    if (ExistsTable("ModuleVAT"))
                        comboBox.DataSource = new BindingSource(DSA.Tables["ModuleVAT"].DefaultView, null);
                    comboBox.DisplayMember = "NazwaBazowa";
                    comboBox.ValueMember = "RBazowa";

                    GridViewComboBoxColumn comboBox1 = this.rGVMapaVAT.Columns["taxRateVAT"] as GridViewComboBoxColumn;
                    if (ExistsTable("TaxRate"))
                        comboBox1.DataSource = new BindingSource(DSA.Tables["TaxRate"].DefaultView, null);
                    comboBox1.DisplayMember = "NazwaStawka";
                    comboBox1.ValueMember = "RBazowa";

                    GridViewComboBoxColumn comboBox2 = this.rGVMapaVAT.Columns["classVAT"] as GridViewComboBoxColumn;
                    if (ExistsTable("ClassVAT"))
                        comboBox2.DataSource = new BindingSource(DSA.Tables["ClassVAT"].DefaultView, null);
                    comboBox2.DisplayMember = "NazwaBazowa";
                    comboBox2.ValueMember = "RBazowa";

                    GridViewComboBoxColumn comboBox3 = this.rGVMapaVAT.Columns["subjectTypeVAT"] as GridViewComboBoxColumn;
                    if (ExistsTable("TypePodmiotu"))
                        comboBox3.DataSource = new BindingSource(DSA.Tables["TypePodmiotu"].DefaultView, null);
                    comboBox3.DisplayMember = "NazwaBazowa";
                    comboBox3.ValueMember = "RBazowa";

					// Only mappings belonging to this settings record are shown, matched on
					// tax_Sklep. The rows outlive dc (and the context that saves them), so they are
					// plain tax_map objects whose Sklepy the grid reads as not loaded.
					dc.Configuration.ProxyCreationEnabled = false;
					// ToList runs the query while dc is still open. The grid then binds to the
					// finished list, not to the context.
					this.rGVMapaVAT.DataSource = (from a in dc.tax_maps
												  where a.tax_Sklep == IdUstawienia
												  select a).ToList();
				}
			}
            catch (Exception ex)
            {
                // Only the exception message, prefixed with "M:", is logged. Without evLog the
                // error is dropped and the form carries on with an empty grid.
                if (this.evLog != null)
                {
                    this.evLog.WriteEntry($"M:{ex.Message}", EventLogEntryType.Error);
                }
            }
        }
        private void ZaladujGridaExportDocs()
        {
            this.rGVDocsExport.Rows.Clear();
            try
            {
                // Shop statuses are fetched through Status.Pobierz for a name built from
                // GetCDNKontEmo's result followed by ".CDN.NrKatalogu", with argument 3. They are
                // kept in lShopStatus and later bound to the payment status column by Id and Name.
                this.lShopStatus = ixraLio.Eksport.Helpers.Status.Pobierz($"{ixraLio.Eksport.Helpers.DBControl.GetCDNKontEmo(this.ConnEmo.ConnectionString)}.CDN.NrKatalogu", 3).ToList();

                using (model.emow2s dc = new model.emow2s(this.ConnEmo.ConnectionString))
                {
                    //Typ dokumentu
                    GridViewComboBoxColumn comboBox = this.rGVDocsExport.Columns["doce_TypDok"] as GridViewComboBoxColumn;
                    // Document types are listed alphabetically by Opis. Each cell stores the
                    // type's RBazowa.
                    comboBox.DataSource = SubiektGT.DokumentyEksport
                                          .OrderBy(p => p.Opis).ToList();
                    comboBox.DisplayMember = "Opis";
                    comboBox.ValueMember = "RBazowa";

                    //Status dokumenty
                    GridViewComboBoxColumn comboBox2 = this.rGVDocsExport.Columns["doce_StatusOpl"] as GridViewComboBoxColumn;
                    comboBox2.DataSource = new BindingSource(lShopStatus, null);
                    comboBox2.DisplayMember = "Name";
                    comboBox2.ValueMember = "Id";

                    // Only export rules of this settings record are bound, those whose doce_Sklep
                    // equals IdUstawienia.
                    this.rGVDocsExport.DataSource = (from a in dc.documents_export
                                                     where a.doce_Sklep == IdUstawienia
                                                     select a).ToList();
                }
            }
            catch (Exception ex)
            {
                if (this.evLog != null)
                {
                    this.evLog.WriteEntry($"M:{ex.Message}", EventLogEntryType.Error);
                }
            }
        }

        private void ZaladujGridaSources()
        {
            this.rGVSource.Rows.Clear();
            try
            {
				//Ceny/warehouses
				DataTable dt = new DataTable();
				// GetWarehouses fills dt by reference and reports success. On false, lWarehouses
				// keeps whatever it held before, and that list is bound to the warehouse column
				// below.
				if (lormeVan.Get.Gateway.GetWarehouses(this.ConnEmo.ConnectionString, ref dt) == true)
					this.lWarehouses = dt.SelectRecords<Record>().ToList();

				//Klasyfikacje
				DataTable dt1 = new DataTable();
				// The same applies to the contractor classification list, which feeds the
				// so_source_cst_id column.
				if (lormeVan.Get.Gateway.GetClassificationKh(this.ConnEmo.ConnectionString, ref dt1) == true)
					this.lKlasyfikacjaKh = dt1.SelectRecords<Record>().ToList();


                using (model.emow2s dc = new model.emow2s(this.ConnEmo.ConnectionString))
                {
                    GridViewComboBoxColumn comboBox = this.rGVSource.Columns["so_source_cst_id"] as GridViewComboBoxColumn;
                    comboBox.DataSource = new BindingSource(this.lKlasyfikacjaKh, null);
                    comboBox.DisplayMember = "Name";
                    comboBox.ValueMember = "Id";

                    GridViewComboBoxColumn comboBox2 = this.rGVSource.Columns["so_source_out_id"] as GridViewComboBoxColumn;
                    comboBox2.DataSource = new BindingSource(this.lWarehouses, null);
                    comboBox2.DisplayMember = "Name";
                    comboBox2.ValueMember = "Id";

                    GridViewComboBoxColumn comboBox3 = this.rGVSource.Columns["so_moduleVAT"] as GridViewComboBoxColumn;
                    // Unlike the VAT map grid, this method checks both the column and DSA for
                    // null, and sets the display and value members only when the ModuleVAT table
                    // exists. A missing column or table therefore leaves the lookup unbound but
                    // still loads the rows.
                    if (comboBox3 != null)
                    {
                        if ((this.DSA != null) && (ExistsTable("ModuleVAT")))
                        {
                            comboBox3.DataSource = new BindingSource(this.DSA.Tables["ModuleVAT"].DefaultView, null);
                            comboBox3.DisplayMember = "NazwaBazowa";
                            comboBox3.ValueMember = "RBazowa";
                        }
                    }

                    // Sources are filtered on source_Sklep against IdUstawienia and materialized
                    // before dc is disposed, the same way as the other two grids.
                    this.rGVSource.DataSource = (from a in dc.Sources
                                                 where a.source_Sklep == IdUstawienia
                                                 select a).ToList();
                }
            }
            catch (Exception ex)
            {
                // As in the other loaders, a failure, for example in a Gateway call, ends the
                // method and is logged only when evLog exists.
                if (this.evLog != null)
                {
                    this.evLog.WriteEntry($"M:{ex.Message}", EventLogEntryType.Error);
                }
            }
        }
    }
}
