/*
 * Shows the documents stored for one shop configuration in a read-only, paged grid and lets the
 * user delete or re-queue a selected one. Loading runs on the bwLoad background worker: DoWork
 * fills lZamowienia and errMsg, then RunWorkerCompleted on the UI thread either binds the list or
 * shows the error, and always stops the waiting bar. The form's load, a successful delete and F5
 * all start that same load. Copying is narrowed to the current cell's text.
 */
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using wapro2sklep.model;
using System.Data.Entity;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Drawing.Imaging;
using System.Web.UI.WebControls;

namespace wapro2sklep.Formatki.Sklep
{
	public partial class DocumentHistory : Telerik.WinControls.UI.RadForm
	{
		string ConnStrEmo;
		int IdUstawienia;
		int Dni;
		/// <summary>
		/// Empty means the last load succeeded; it carries a load error from the worker thread to
		/// the completion handler.
		/// </summary>
		string errMsg;
		List<Document> lZamowienia;
		/// <summary>
		/// Lookup that turns doc_TypeId into a name in the "typeDoc" combo column.
		/// </summary>
		List<TypDoc> lTyp;
		/// <summary>
		/// Id/name pair bound to the combo column through ValueMember "Id" and DisplayMember
		/// "Name".
		/// </summary>
		public class TypDoc
		{
			public int Id { get; set; }
			public string Name { get; set; }
		}

        public DocumentHistory(string connStrEmo, int idUstawienia, int dni)
		{
			InitializeComponent();
			errMsg = string.Empty;
			lZamowienia = new List<Document>();
			// The ids are not consecutive, so a doc_TypeId of 8 shows "Paragon" and one of 4 shows
			// no name.
			lTyp = new List<TypDoc>() {
				new TypDoc() { Id = 1, Name = "Zamówienie"},
				new TypDoc() { Id = 2, Name = "Faktura"},
				new TypDoc() { Id = 3, Name = "Faktura RO"},
				new TypDoc() { Id = 7, Name = "Faktura Proforma" },
				new TypDoc() { Id = 8, Name = "Paragon" },
				new TypDoc() { Id = 9, Name = "Paragon RO" },
				new TypDoc() { Id = 11, Name = "Faktura Korygująca" },
				new TypDoc() { Id = 15, Name = "Wpłatomat" }
			};

			ConnStrEmo = connStrEmo;
			IdUstawienia = idUstawienia;
			Dni = dni;
		}

		private void OrderHistory_Load(object sender, EventArgs e)
		{
			radWaitingBar1.AssociatedControl = dgOrders;
			radWaitingBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			// The bar fills the grid's area and keeps spinning until bwLoad_RunWorkerCompleted
			// stops it.
			radWaitingBar1.StartWaiting();
			bwLoad.RunWorkerAsync();
		}

		private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
		{

			// Cleared so an error from an earlier load does not block binding after a later
			// success.
			errMsg = string.Empty;
			try
			{
				using (emow2s dc = new emow2s(ConnStrEmo))
				{
					// Loads every document of this shop configuration, newest first, as doc_Id is
					// taken to grow with each record. The rows outlive dc, so they are plain Document
					// objects whose sklepy the grid reads as not loaded.
					dc.Configuration.ProxyCreationEnabled = false;
					lZamowienia = dc.Documents.Where(x => x.doc_SklepId == IdUstawienia).OrderByDescending(o => o.doc_Id).ToList();


				}
			}
			catch (Exception ex)
			{
				// The exception is not rethrown; lZamowienia keeps its previous list and the grid
				// is left unchanged.
				errMsg = "Błąd pobierania dokumentów: " + ex.Message;
			}
		}

		private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(errMsg))
			{
				// The combo column turns the numeric doc_TypeId into a name from lTyp; a type id not
				// listed there shows no name.
				var typdoc = dgOrders.Columns["typeDoc"] as Telerik.WinControls.UI.GridViewComboBoxColumn;
				typdoc.DataSource = lTyp;
				typdoc.DisplayMember = "Name";
				typdoc.ValueMember = "Id";
				dgOrders.DataSource = lZamowienia;
				// Counts the whole list, not one grid page; 1500 documents show "(1500)" while the
				// grid pages by 1000.
				this.Text = string.Format("Historia wysycyłanych dokumentów ({0})", lZamowienia.Count.ToString());
			}
			else
			{
				MessageBox.Show(this, errMsg, "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			radWaitingBar1.StopWaiting();
		}

		private void dodajDoKolejkiZamówienieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddRecord("zamowienie");
		}
		/// <summary>
		/// Queues the first selected row under queueName. It first checks the shop's file with
		/// Form1.CheckFileBWS, then passes the id as text to Form1.SetQueue and reports its result;
		/// any exception ends in an error box.
		/// </summary>
		void AddRecord(string queueName)
		{
			try
			{
				var cell = dgOrders.SelectedRows.FirstOrDefault();
				if (cell != null)
				{
					if (Form1.CheckFileBWS(IdUstawienia))
					{
						// The id column (idzapisu) holds the row's doc_Id, an int; an empty cell sends id 0.
						var idMapowania = cell.Cells["idzapisu"].Value != null ? Convert.ToInt64(cell.Cells["idzapisu"].Value) : 0;
						if (Form1.SetQueue(queueName, idMapowania.ToString(), IdUstawienia, string.Empty))
						{
							MessageBox.Show(this, "Rekord został dodany do kolejki", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
						{
							MessageBox.Show(this, "Nie udało się dodać rekordu do kolejki", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						MessageBox.Show(this, "Nie znaleziono pliku firmy dla wybranego REST API w bazie danych.\nSpawdź konfigurację połączenia", "Houston, mamy problem!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					MessageBox.Show(this, "Najpierw wybierz rekord (wjaeżdża kursorem z lewej)", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Nie udało się dodać rekordu do kolejki: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void dodajDoKolejkiFakturęToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddRecord("faktura");
		}

		private void dodajDoKolejkiParagonToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddRecord("paragon");
		}

		private void dodajDoKolejkiStatusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AddRecord("status");
		}

		private void usuńRekordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int id;
			var record = dgOrders.SelectedRows.FirstOrDefault();
			if (record != null)
			{
				if (MessageBox.Show(this, "Czy na pewno chcesz usunąć wybrany rekord?", "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					try
					{
							// Converted to int here, so an id above int range throws
							// OverflowException, which the catch below reports.
							id = record.Cells["idzapisu"].Value != null ? Convert.ToInt32(record.Cells["idzapisu"].Value) : 0;
							using (emow2s dc = new emow2s(ConnStrEmo))
							{
						
								// Filtering on the shop as well as the id means an id of 0, or a
								// row of another shop, matches nothing.
								var l = dc.Documents.Where(x => x.doc_SklepId == IdUstawienia && x.doc_Id == id).ToList();
								dc.BulkDelete(l);
						
							}
							// odswjeżenie
							radWaitingBar1.AssociatedControl = dgOrders;
							radWaitingBar1.Dock = System.Windows.Forms.DockStyle.Fill;
							radWaitingBar1.StartWaiting();
							// RunWorkerAsync throws InvalidOperationException while a load is
							// still running; here the catch reports that as a delete error.
							bwLoad.RunWorkerAsync();
						
					}
					catch (Exception ex)
					{
						// This errMsg is cleared again by the next bwLoad_DoWork.
						errMsg = "Błąd usuwania dokumentów: " + ex.Message;
						MessageBox.Show(this, errMsg, "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				MessageBox.Show(this, "Najpierw wybierz wiersz do usunięcia (wjeżdża z lewej)", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		private void dgOrders_KeyDown(object sender, KeyEventArgs e)
		{
			// F5 reloads the grid; pressed during a load, RunWorkerAsync throws because the worker
			// is busy.
			if (e.KeyCode == Keys.F5)
			{
				radWaitingBar1.AssociatedControl = dgOrders;
				radWaitingBar1.Dock = System.Windows.Forms.DockStyle.Fill;
				radWaitingBar1.StartWaiting();
				bwLoad.RunWorkerAsync();
			}
		}

		private void dgOrders_Copying(object sender, Telerik.WinControls.UI.GridViewClipboardEventArgs e)
		{
			// Cancels the grid's own copy so that only the current cell's text reaches the
			// clipboard; a null cell leaves the clipboard as it was.
			e.Cancel = true;
			if (dgOrders.CurrentCell.Value != null)
			{
				Clipboard.SetText(dgOrders.CurrentCell.Value.ToString());
			}
		}
	}
}
