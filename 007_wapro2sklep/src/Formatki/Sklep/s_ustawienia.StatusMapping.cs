/*
 * Sets up part of a shop settings form. It fills the drop-down columns of two status-mapping grids
 * from lists already loaded on the form, then binds the grids' rows. It also finishes a background
 * load of availability and lead-time options by binding a grid and two combo boxes and restoring
 * saved choices. The rest handles an FTP folder picker and check boxes: some exclude others, one
 * enables another. Methods read shared form fields such as lStatuses, lCzasRealizacji, DSA and
 * uProdukty, which must be filled before they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using lormeVan;
using ixraLio.Eksport.Interface.Status;
using ixraLio.formatki;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
	public partial class s_ustawienia : RadForm
	{
		/// <summary>
		/// Configures every combo column before setting either grid's DataSource, so rows bound
		/// later can resolve their stored ids to display names. Any exception, including a missing
		/// column, is caught below, leaving the grids partly configured.
		/// </summary>
		private void ZaladujMapowanieStatusow()
		{
			// This runs outside the try block, so old rows are cleared even if the binding below
			// fails.
			this.dgvStatusyMapa.Rows.Clear();
			try
			{
				// The as-cast gives null when the column is missing or not a combo column; the
				// next line then throws NullReferenceException, which the catch block handles.
				GridViewComboBoxColumn statusColumn = this.dgvStatusyMapa.Columns["cStatus"] as GridViewComboBoxColumn;
				// ToList makes a sorted snapshot, so statuses added to lStatuses later only show
				// after this method runs again.
				statusColumn.DataSource = new BindingSource
				{
					DataSource = (from o in this.lStatuses
					orderby o.st_Nazwa
					select o).ToList<statusy>()
				};
				statusColumn.DisplayMember = "st_Nazwa";
				statusColumn.ValueMember = "st_Id";
				GridViewComboBoxColumn programStatusColumn = this.dgvStatusyMapa.Columns["cProgramStatus"] as GridViewComboBoxColumn;
				programStatusColumn.DataSource = new BindingSource
				{
					DataSource = (from o in this.lStatusesProgram
					orderby o.statpro_Nazwa
					select o).ToList<status_program>()
				};
				programStatusColumn.DisplayMember = "statpro_Nazwa";
				programStatusColumn.ValueMember = "statpro_Id";
				this.radGVMapaStatusow.DataSource = (from o in this.lStatuses
				orderby o.st_Nazwa
				select o).ToList<statusy>();
				// One list of id/name records serves several columns. Each column gets its own
				// BindingSource over it, so the columns do not share one BindingSource position.
				List<lormeVan.Get.Ustawienia.Record> source = (from o in this.lStatuses
				orderby o.st_Nazwa
				select o).Select(o => new lormeVan.Get.Ustawienia.Record { Id = o.st_Id, Name = o.st_Nazwa }).ToList<lormeVan.Get.Ustawienia.Record>();
				GridViewComboBoxColumn gridViewComboBoxColumn = this.radGVMapaStatusow.Columns["cPZ_dostawa"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn.DataSource = new BindingSource(source, null);
				gridViewComboBoxColumn.DisplayMember = "Name";
				gridViewComboBoxColumn.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn2 = this.radGVMapaStatusow.Columns["cPZ_zwrot"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn2.DataSource = new BindingSource(source, null);
				gridViewComboBoxColumn2.DisplayMember = "Name";
				gridViewComboBoxColumn2.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn3 = this.radGVMapaStatusow.Columns["cKlasyfikacjaKh"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn3.DataSource = new BindingSource(this.lKlasyfikacjaKh, null);
				gridViewComboBoxColumn3.DisplayMember = "Name";
				gridViewComboBoxColumn3.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn4 = this.radGVMapaStatusow.Columns["cprinter"] as GridViewComboBoxColumn;
				// This is a deferred LINQ query, so Printers.GetPrinters runs when the column
				// enumerates it, and each printer column runs it separately.
				gridViewComboBoxColumn4.DataSource = from n in Printers.GetPrinters()
				orderby n.Name
				select n;
				gridViewComboBoxColumn4.DisplayMember = "Name";
				gridViewComboBoxColumn4.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn5 = this.radGVMapaStatusow.Columns["cprinterInvoice"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn5.DataSource = from n in Printers.GetPrinters()
				orderby n.Name
				select n;
				gridViewComboBoxColumn5.DisplayMember = "Name";
				gridViewComboBoxColumn5.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn6 = this.radGVMapaStatusow.Columns["cFiscalTape"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn6.DataSource = from f in this.lFiscalBrand
				orderby f.Name
				select f;
				gridViewComboBoxColumn6.DisplayMember = "Name";
				gridViewComboBoxColumn6.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn7 = this.radGVMapaStatusow.Columns["cFiscalInvoice"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn7.DataSource = from f in this.lFiscalBrand
				orderby f.Name
				select f;
				gridViewComboBoxColumn7.DisplayMember = "Name";
				gridViewComboBoxColumn7.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn8 = this.radGVMapaStatusow.Columns["cFiscalInvVat"] as GridViewComboBoxColumn;
				// Both VAT-invoice and PA columns are given the same lFiskalne list object,
				// unsorted, unlike the fiscal-brand columns above.
				gridViewComboBoxColumn8.DataSource = this.lFiskalne;
				gridViewComboBoxColumn8.DisplayMember = "Name";
				gridViewComboBoxColumn8.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn9 = this.radGVMapaStatusow.Columns["cFiscalPA"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn9.DataSource = this.lFiskalne;
				gridViewComboBoxColumn9.DisplayMember = "Name";
				gridViewComboBoxColumn9.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn10 = this.radGVMapaStatusow.Columns["cFiscalFPA"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn10.DataSource = new BindingSource(source, null);
				gridViewComboBoxColumn10.DisplayMember = "Name";
				gridViewComboBoxColumn10.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn11 = this.radGVMapaStatusow.Columns["cFiscalIK"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn11.DataSource = new BindingSource(source, null);
				gridViewComboBoxColumn11.DisplayMember = "Name";
				gridViewComboBoxColumn11.ValueMember = "Id";
				GridViewComboBoxColumn gridViewComboBoxColumn12 = this.radGVMapaStatusow.Columns["cFiscalAa"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn12.DataSource = new BindingSource(source, null);
				gridViewComboBoxColumn12.DisplayMember = "Name";
				gridViewComboBoxColumn12.ValueMember = "Id";
				// Unlike the other columns, the value stored here comes from the TypStatus
				// property, not Id.
				GridViewComboBoxColumn gridViewComboBoxColumn14 = this.dgvStatusyMapa.Columns["cTypStatus"] as GridViewComboBoxColumn;
				gridViewComboBoxColumn14.DataSource = from x in this.lType
				orderby x.Name
				select x;
				gridViewComboBoxColumn14.DisplayMember = "Name";
				gridViewComboBoxColumn14.ValueMember = "TypStatus";
				// Bound last, after its combo columns are ready, with mappings ordered by
				// statm_Typ.
				this.dgvStatusyMapa.DataSource = (from o in this.lStatusMap
				orderby o.statm_Typ
				select o).ToList<status_mapa>();
			}
			catch (Exception ex)
			{
				// Copies evLog to a local and checks it, so with no log the error is dropped
				// silently.
				EventLogHelper eventLogHelper = this.evLog;
				if (eventLogHelper != null)
				{
					eventLogHelper.WriteEntry("Wystąpił błąd podczas mapowania statusów i obsługi transakcji. " + ex.Message, EventLogEntryType.Error);
				}
			}
		}

		/// <summary>
		/// Scans DSA's tables one by one and compares names with ==, which is ordinal and
		/// case-sensitive. For example, "Czas" does not match a table named "czas". Returns false
		/// when DSA has no tables.
		/// </summary>
		private bool ExistsTable(string _nazwa)
		{
			bool result = false;
			foreach (object obj in this.DSA.Tables)
			{
				DataTable dataTable = (DataTable)obj;
				string tableName = dataTable.TableName;
				if (tableName == _nazwa)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Called when the lead-time background worker finishes. It re-enables the load button,
		/// binds the lookup columns and combo boxes to lCzasRealizacji, and stops the wait
		/// indicator at the end.
		/// </summary>
		private void bWCzasRealizacji_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.butZaladujCzasRealizacji.Enabled = true;
			// The null checks skip columns that are absent from the grid instead of throwing.
			GridViewComboBoxColumn gridViewComboBoxColumn = this.dgvCzasDostepnosc.Columns["status_replenishment"] as GridViewComboBoxColumn;
			if (gridViewComboBoxColumn != null)
			{
				gridViewComboBoxColumn.DataSource = this.lCzasRealizacji;
				gridViewComboBoxColumn.DisplayMember = "status_nazwa";
				gridViewComboBoxColumn.ValueMember = "status_id";
			}
			GridViewComboBoxColumn gridViewComboBoxColumn2 = this.dgvCzasDostepnosc.Columns["status_orderable"] as GridViewComboBoxColumn;
			if (gridViewComboBoxColumn2 != null)
			{
				gridViewComboBoxColumn2.DataSource = this.lCzasRealizacji;
				gridViewComboBoxColumn2.DisplayMember = "status_nazwa";
				gridViewComboBoxColumn2.ValueMember = "status_id";
			}
			// This throws if the "czas_dostepnosc_dostawy" table was not loaded into DSA by the worker.
			this.dgvCzasDostepnosc.DataSource = this.DSA.Tables["czas_dostepnosc_dostawy"].DefaultView;
			// Exact string match. The two fields are only made visible here and never hidden, so
			// they stay visible for other web services only if set elsewhere.
			if (this.JakiWebserwis == "Subiekt Nexo Rest API")
			{
				this.mTxtProdNieIle.Visible = true;
				this.mTxtProdDostIle.Visible = true;
			}
			// Both combo boxes share the lCzasRealizacji list and show status_nazwa while storing
			// status_id.
			this.cbProdDostCzas.DataSource = this.lCzasRealizacji;
			this.cbProdDostCzas.DisplayMember = "status_nazwa";
			this.cbProdDostCzas.ValueMember = "status_id";
			// DropDownList stops free text, so only listed lead times can be chosen.
			this.cbProdDostCzas.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbProdNieCzas.DataSource = this.lCzasRealizacji;
			this.cbProdNieCzas.DisplayMember = "status_nazwa";
			this.cbProdNieCzas.ValueMember = "status_id";
			this.cbProdNieCzas.DropDownStyle = ComboBoxStyle.DropDownList;
			// Saved choices are restored only when non-blank. A stored id that matches no item in
			// the list leaves no match selected.
			if (!string.IsNullOrWhiteSpace(this.uProdukty.cbProdDostCzas))
			{
				this.cbProdDostCzas.SelectedValue = this.uProdukty.cbProdDostCzas;
			}
			if (!string.IsNullOrWhiteSpace(this.uProdukty.cbProdNieCzas))
			{
				this.cbProdNieCzas.SelectedValue = this.uProdukty.cbProdNieCzas;
			}
			// Called only after all binding is done, so the wait indicator covers the whole
			// refresh.
			this.rWBMain.StopWaiting();
		}

		/// <summary>
		/// Opens the FTP folder browser modally with the form's FTP settings. It copies the chosen
		/// path only when it differs from an empty string and appends a slash, so "/cechy" becomes
		/// "/cechy/".
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			ftp_katalog ftp_katalog = new ftp_katalog(this.uFTP)
			{
				Pokaz = true
			};
			ftp_katalog.ShowDialog();
			if (ftp_katalog.Sciezka != string.Empty)
			{
				this.txtCechyFTPSciezka.Text = ftp_katalog.Sciezka + "/";
			}
			ftp_katalog = null;
		}

		/// <summary>
		/// Checking this box unchecks the other eight "only X" options, so only one narrowed
		/// product-update mode is active. Unchecking it does nothing.
		/// </summary>
		private void chkProduktIF_CheckedChanged(object sender, EventArgs e)
		{
			bool @checked = ((RadCheckBox)sender).Checked;
			if (@checked)
			{
				// Handlers are detached before the other boxes are unchecked, so their own
				// CheckStateChanged handlers don't fire and cascade back into this one.
				this.chkTylkoZdjecia.CheckStateChanged -= this.chkTylkoZdjecia_CheckedChanged;
				this.chkTylkoOpis.CheckStateChanged -= this.chkTylkoOpis_CheckedChanged;
				this.chkTylkoCena.CheckStateChanged -= this.chkTylkoCena_CheckedChanged;
				this.chkCenaIF.CheckStateChanged -= this.chkCenaIF_CheckedChanged;
				this.chkTylkoKategorie.CheckStateChanged -= this.chkTylkoKategorie_CheckedChanged;
				this.chkTylkoEAN.CheckStateChanged -= this.chkTylkoEAN_CheckStateChanged;
				this.chkTylkoNazwa.CheckStateChanged -= this.chkTylkoNazwa_CheckStateChanged;
				this.chkTylkoWage.CheckStateChanged -= this.chkTylkoWage_CheckStateChanged;
				this.chkTylkoCena.Checked = false;
				this.chkTylkoZdjecia.Checked = false;
				this.chkTylkoOpis.Checked = false;
				this.chkCenaIF.Checked = false;
				this.chkTylkoKategorie.Checked = false;
				this.chkTylkoEAN.Checked = false;
				this.chkTylkoNazwa.Checked = false;
				this.chkTylkoWage.Checked = false;
				// Re-attached only after all eight boxes are cleared. The order of re-attaching
				// does not matter.
				this.chkTylkoOpis.CheckStateChanged += this.chkTylkoOpis_CheckedChanged;
				this.chkTylkoZdjecia.CheckStateChanged += this.chkTylkoZdjecia_CheckedChanged;
				this.chkTylkoCena.CheckStateChanged += this.chkTylkoCena_CheckedChanged;
				this.chkCenaIF.CheckStateChanged += this.chkCenaIF_CheckedChanged;
				this.chkTylkoKategorie.CheckStateChanged += this.chkTylkoKategorie_CheckedChanged;
				this.chkTylkoEAN.CheckStateChanged += this.chkTylkoEAN_CheckStateChanged;
				this.chkTylkoNazwa.CheckStateChanged += this.chkTylkoNazwa_CheckStateChanged;
				this.chkTylkoWage.CheckStateChanged += this.chkTylkoWage_CheckStateChanged;
			}
		}

		/// <summary>
		/// chkBlokujProdukt is usable only while this box is checked.
		/// </summary>
		private void chkNiedodawajProZam_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadCheckBox)sender).Checked)
			{
				this.chkBlokujProdukt.Enabled = true;
				return;
			}
			// Unchecking also clears chkBlokujProdukt, so it cannot stay checked while disabled.
			this.chkBlokujProdukt.Enabled = false;
			this.chkBlokujProdukt.Checked = false;
		}

		/// <summary>
		/// Same mutual-exclusion pattern as the product handler. The list includes chkProduktIF but
		/// not this box itself.
		/// </summary>
		private void chkTylkoKategorie_CheckedChanged(object sender, EventArgs e)
		{
			bool @checked = ((RadCheckBox)sender).Checked;
			if (@checked)
			{
				this.chkTylkoZdjecia.CheckStateChanged -= this.chkTylkoZdjecia_CheckedChanged;
				this.chkTylkoOpis.CheckStateChanged -= this.chkTylkoOpis_CheckedChanged;
				// Detaching chkProduktIF's handler stops it from clearing this box again when it
				// is unchecked on the next lines.
				this.chkProduktIF.CheckStateChanged -= this.chkProduktIF_CheckedChanged;
				this.chkCenaIF.CheckStateChanged -= this.chkCenaIF_CheckedChanged;
				this.chkTylkoCena.CheckStateChanged -= this.chkTylkoCena_CheckedChanged;
				this.chkTylkoEAN.CheckStateChanged -= this.chkTylkoEAN_CheckStateChanged;
				this.chkTylkoNazwa.CheckStateChanged -= this.chkTylkoNazwa_CheckStateChanged;
				this.chkTylkoWage.CheckStateChanged -= this.chkTylkoWage_CheckStateChanged;
				this.chkTylkoZdjecia.Checked = false;
				this.chkProduktIF.Checked = false;
				this.chkTylkoOpis.Checked = false;
				this.chkCenaIF.Checked = false;
				this.chkTylkoCena.Checked = false;
				this.chkTylkoEAN.Checked = false;
				this.chkTylkoNazwa.Checked = false;
				this.chkTylkoWage.Checked = false;
				// The handlers are restored so later clicks on those boxes go back to their own
				// exclusion logic.
				this.chkTylkoOpis.CheckStateChanged += this.chkTylkoOpis_CheckedChanged;
				this.chkTylkoZdjecia.CheckStateChanged += this.chkTylkoZdjecia_CheckedChanged;
				this.chkProduktIF.CheckStateChanged += this.chkProduktIF_CheckedChanged;
				this.chkCenaIF.CheckStateChanged += this.chkCenaIF_CheckedChanged;
				this.chkTylkoCena.CheckStateChanged += this.chkTylkoCena_CheckedChanged;
				this.chkTylkoEAN.CheckStateChanged += this.chkTylkoEAN_CheckStateChanged;
				this.chkTylkoNazwa.CheckStateChanged += this.chkTylkoNazwa_CheckStateChanged;
				this.chkTylkoWage.CheckStateChanged += this.chkTylkoWage_CheckStateChanged;
			}
		}
	}
}
