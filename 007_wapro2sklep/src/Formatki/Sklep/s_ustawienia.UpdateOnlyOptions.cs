/*
 * Keeps nine "only" checkboxes on the settings form mutually exclusive, and lets the user copy,
 * delete and enable rows of a status-mapping grid. Each checkbox handler runs only when its own
 * box becomes checked. It then detaches the handlers of the other eight boxes, clears them, and
 * reattaches the handlers, so one user click changes the group without nested handler calls. The
 * two menu handlers open an emow2s context, work row by row on the selected status_mapa records,
 * save after each row, and then call ZaladujMapowanieStatusow to refresh the grid. A last handler
 * lets a checkbox turn the mapping grid on or off.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;
namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
		/// <summary>
		/// Runs on CheckStateChanged of chkCenaIF. When the box becomes checked, the other eight
		/// boxes in the group are cleared. Unchecking does nothing, so a state with no box checked
		/// is allowed. For example, with chkTylkoCena checked, ticking chkCenaIF leaves only
		/// chkCenaIF checked, and chkTylkoCena_CheckedChanged is not called during the change.
		/// </summary>
		private void chkCenaIF_CheckedChanged(object sender, EventArgs e)
		{
			// The cast assumes the handler is wired only to RadCheckBox controls; sender is the
			// box whose state just changed.
			if (((RadCheckBox)sender).Checked)
			{
				// Detaching first means the Checked = false assignments below raise no handler
				// calls. Those handlers would return at once anyway, because each acts only on a
				// checked box. Removing with a new EventHandler works because delegates compare
				// equal by target and method.
				chkTylkoZdjecia.CheckStateChanged -= new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoOpis.CheckStateChanged -= new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged -= new EventHandler(chkProduktIF_CheckedChanged);
				chkTylkoCena.CheckStateChanged -= new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged -= new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged -= new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged -= new EventHandler(chkTylkoNazwa_CheckStateChanged);
				chkTylkoWage.CheckStateChanged -= new EventHandler(chkTylkoWage_CheckStateChanged);

				// Only the other boxes are cleared here; the sender stays checked.
				chkTylkoZdjecia.Checked = false;
				chkProduktIF.Checked = false;
				chkTylkoOpis.Checked = false;
				chkTylkoCena.Checked = false;
				chkTylkoKategorie.Checked = false;
				chkTylkoEAN.Checked = false;
				chkTylkoNazwa.Checked = false;
				chkTylkoWage.Checked = false;


				// Reattaches every handler removed above so later user clicks are handled again.
				// The order of reattaching does not matter, but each box must get back exactly the
				// handler it lost.
				chkTylkoOpis.CheckStateChanged += new EventHandler(chkTylkoOpis_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged += new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkProduktIF.CheckStateChanged += new EventHandler(chkProduktIF_CheckedChanged);
				chkTylkoCena.CheckStateChanged += new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged += new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged += new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged += new EventHandler(chkTylkoNazwa_CheckStateChanged);
				chkTylkoWage.CheckStateChanged += new EventHandler(chkTylkoWage_CheckStateChanged);
			}
		}

		/// <summary>
		/// Same detach, clear, reattach sequence as chkCenaIF_CheckedChanged, triggered when
		/// chkTylkoOpis becomes checked; it clears the other eight boxes, including chkCenaIF.
		/// </summary>
		private void chkTylkoOpis_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadCheckBox)sender).Checked)
			{
				chkTylkoZdjecia.CheckStateChanged -= new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkProduktIF.CheckStateChanged -= new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged -= new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoCena.CheckStateChanged -= new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged -= new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged -= new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged -= new EventHandler(chkTylkoNazwa_CheckStateChanged);
				chkTylkoWage.CheckStateChanged -= new EventHandler(chkTylkoWage_CheckStateChanged);


				// Runs while all eight other handlers are detached, so no handler code runs from
				// these assignments.
				chkTylkoZdjecia.Checked = false;
				chkCenaIF.Checked = false;
				chkProduktIF.Checked = false;
				chkTylkoCena.Checked = false;
				chkTylkoKategorie.Checked = false;
				chkTylkoEAN.Checked = false;
				chkTylkoNazwa.Checked = false;
				chkTylkoWage.Checked = false;


				// Restores the subscriptions. If this block were skipped, the cleared boxes would
				// no longer enforce exclusivity when the user clicks them.
				chkTylkoCena.CheckStateChanged += new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged += new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkProduktIF.CheckStateChanged += new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged += new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged += new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged += new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged += new EventHandler(chkTylkoNazwa_CheckStateChanged);
				chkTylkoWage.CheckStateChanged += new EventHandler(chkTylkoWage_CheckStateChanged);
			}
		}

		/// <summary>
		/// When chkTylkoZdjecia becomes checked, the other eight boxes in the group are cleared.
		/// Unchecking it leaves the group untouched.
		/// </summary>
		private void chkTylkoZdjecia_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadCheckBox)sender).Checked)
			{
				chkTylkoOpis.CheckStateChanged -= new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged -= new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged -= new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoCena.CheckStateChanged -= new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged -= new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged -= new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged -= new EventHandler(chkTylkoNazwa_CheckStateChanged);
				chkTylkoWage.CheckStateChanged -= new EventHandler(chkTylkoWage_CheckStateChanged);


				// Clears every box in the group except chkTylkoZdjecia.
				chkTylkoCena.Checked = false;
				chkTylkoOpis.Checked = false;
				chkCenaIF.Checked = false;
				chkProduktIF.Checked = false;
				chkTylkoKategorie.Checked = false;
				chkTylkoEAN.Checked = false;
				chkTylkoNazwa.Checked = false;
				chkTylkoWage.Checked = false;


				chkTylkoCena.CheckStateChanged += new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoOpis.CheckStateChanged += new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged += new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged += new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged += new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged += new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged += new EventHandler(chkTylkoNazwa_CheckStateChanged);
				chkTylkoWage.CheckStateChanged += new EventHandler(chkTylkoWage_CheckStateChanged);
			}
		}

		/// <summary>
		/// When chkTylkoCena becomes checked, the other eight boxes are cleared using the same
		/// detach, clear, reattach sequence.
		/// </summary>
		private void chkTylkoCena_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadCheckBox)sender).Checked)
			{
				chkTylkoOpis.CheckStateChanged -= new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged -= new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged -= new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged -= new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged -= new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged -= new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged -= new EventHandler(chkTylkoNazwa_CheckStateChanged);
				chkTylkoWage.CheckStateChanged -= new EventHandler(chkTylkoWage_CheckStateChanged);

				chkTylkoOpis.Checked = false;
				chkProduktIF.Checked = false;
				chkCenaIF.Checked = false;
				chkTylkoZdjecia.Checked = false;
				chkTylkoKategorie.Checked = false;
				chkTylkoEAN.Checked = false;
				chkTylkoNazwa.Checked = false;
				chkTylkoWage.Checked = false;

				chkTylkoOpis.CheckStateChanged += new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged += new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged += new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged += new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged += new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged += new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged += new EventHandler(chkTylkoNazwa_CheckStateChanged);
				chkTylkoWage.CheckStateChanged += new EventHandler(chkTylkoWage_CheckStateChanged);
			}
		}

		/// <summary>
		/// Handles chkTylkoWage. Its name ends in CheckStateChanged rather than CheckedChanged, but
		/// it behaves the same as the other handlers: it acts only when its box becomes checked.
		/// </summary>
		private void chkTylkoWage_CheckStateChanged(object sender, EventArgs e)
		{
			if (((RadCheckBox)sender).Checked)
			{
				chkTylkoCena.CheckStateChanged -= new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoOpis.CheckStateChanged -= new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged -= new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged -= new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged -= new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged -= new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged -= new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged -= new EventHandler(chkTylkoNazwa_CheckStateChanged);

				// chkTylkoWage is the only box left out, so after this block it is the sole
				// checked box in the group.
				chkTylkoCena.Checked = false;
				chkTylkoOpis.Checked = false;
				chkProduktIF.Checked = false;
				chkCenaIF.Checked = false;
				chkTylkoZdjecia.Checked = false;
				chkTylkoKategorie.Checked = false;
				chkTylkoEAN.Checked = false;
				chkTylkoNazwa.Checked = false;


				chkTylkoCena.CheckStateChanged += new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoOpis.CheckStateChanged += new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged += new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged += new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged += new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged += new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged += new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged += new EventHandler(chkTylkoNazwa_CheckStateChanged);
			}
		}
		/// <summary>
		/// When chkTylkoNazwa becomes checked, it clears the other eight boxes. The other handlers
		/// also detach this handler whenever they clear chkTylkoNazwa.
		/// </summary>
		private void chkTylkoNazwa_CheckStateChanged(object sender, EventArgs e)
		{
			if (((RadCheckBox)sender).Checked)
			{
				chkTylkoCena.CheckStateChanged -= new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoOpis.CheckStateChanged -= new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged -= new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged -= new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged -= new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged -= new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged -= new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoWage.CheckStateChanged -= new EventHandler(chkTylkoWage_CheckStateChanged);

				chkTylkoCena.Checked = false;
				chkTylkoOpis.Checked = false;
				chkProduktIF.Checked = false;
				chkCenaIF.Checked = false;
				chkTylkoZdjecia.Checked = false;
				chkTylkoKategorie.Checked = false;
				chkTylkoEAN.Checked = false;
				chkTylkoWage.Checked = false;


				chkTylkoCena.CheckStateChanged += new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoOpis.CheckStateChanged += new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged += new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged += new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged += new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged += new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoEAN.CheckStateChanged += new EventHandler(chkTylkoEAN_CheckStateChanged);
				chkTylkoWage.CheckStateChanged += new EventHandler(chkTylkoWage_CheckStateChanged);
			}
		}

		/// <summary>
		/// When chkTylkoEAN becomes checked, it clears the other eight boxes. Together with the
		/// handlers above, this means at most one box in the group is checked after any single user
		/// click.
		/// </summary>
		private void chkTylkoEAN_CheckStateChanged(object sender, EventArgs e)
		{
			if (((RadCheckBox)sender).Checked)
			{
				chkTylkoCena.CheckStateChanged -= new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoOpis.CheckStateChanged -= new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged -= new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged -= new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged -= new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged -= new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoWage.CheckStateChanged -= new EventHandler(chkTylkoWage_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged -= new EventHandler(chkTylkoNazwa_CheckStateChanged);

				chkTylkoCena.Checked = false;
				chkTylkoOpis.Checked = false;
				chkProduktIF.Checked = false;
				chkCenaIF.Checked = false;
				chkTylkoZdjecia.Checked = false;
				chkTylkoKategorie.Checked = false;
				chkTylkoWage.Checked = false;
				chkTylkoNazwa.Checked = false;


				chkTylkoCena.CheckStateChanged += new EventHandler(chkTylkoCena_CheckedChanged);
				chkTylkoOpis.CheckStateChanged += new EventHandler(chkTylkoOpis_CheckedChanged);
				chkProduktIF.CheckStateChanged += new EventHandler(chkProduktIF_CheckedChanged);
				chkCenaIF.CheckStateChanged += new EventHandler(chkCenaIF_CheckedChanged);
				chkTylkoZdjecia.CheckStateChanged += new EventHandler(chkTylkoZdjecia_CheckedChanged);
				chkTylkoKategorie.CheckStateChanged += new EventHandler(chkTylkoKategorie_CheckedChanged);
				chkTylkoWage.CheckStateChanged += new EventHandler(chkTylkoWage_CheckStateChanged);
				chkTylkoNazwa.CheckStateChanged += new EventHandler(chkTylkoNazwa_CheckStateChanged);
			}
		}

		/// <summary>
		/// Copies each selected mapping row into a new status_mapa record for the shop given by
		/// IdUstawienia. The copy keeps statm_StatusProgram, status_Zaplacone and statm_Typ, and
		/// sets statm_StatusSklep to 0. The source rows are not changed. For example, selecting the
		/// row with statm_Id 5 adds one new row with the same program status, paid flag and type, a
		/// shop status of 0, and a new id from the database.
		/// </summary>
		private void tSMIMapaDodaj_Click(object sender, EventArgs e)
		{
			// With nothing selected, the database is not opened and only an information message is
			// shown.
			if (dgvStatusyMapa.SelectedRows.Count > 0)
			{
				// One context serves the whole batch and is disposed before the grid is reloaded.
				using (emow2s emow2s = new emow2s(this.ConnEmo.ConnectionString))
				{
					// ToList takes a snapshot of the selection, so the loop does not enumerate the
					// live SelectedRows collection while the data changes.
					foreach (GridViewRowInfo gridViewRowInfo in dgvStatusyMapa.SelectedRows.ToList())
					{
						// The try covers one row at a time. A failure on one row shows a message
						// and the loop continues with the next row; rows already saved stay saved.
						try
						{
							int idStatusMapa = 0;
							// If the cell text does not parse, idStatusMapa stays 0. If the cell
							// Value is null, ToString throws, and the catch below reports the
							// error.
							int.TryParse(gridViewRowInfo.Cells["statm_Id"].Value.ToString(), out idStatusMapa);
							// FirstOrDefault returns null when no record has this id, and that row
							// is then skipped without a message.
							status_mapa status_Mapa = emow2s.status_mapa.Where(x => x.statm_Id == idStatusMapa).FirstOrDefault();
							if (status_Mapa != null)
							{
								// statm_Id is not set, so the new record gets its key when it is
								// saved. statm_Sklep ties the copy to the current settings record.
								status_mapa status_Mapa1 = new status_mapa()
								{
									statm_Sklep = new int?(this.IdUstawienia),
									statm_StatusProgram = status_Mapa.statm_StatusProgram,
									statm_StatusSklep = new int?(0),
									status_Zaplacone = status_Mapa.status_Zaplacone,
									statm_Typ = status_Mapa.statm_Typ
								};
								emow2s.status_mapa.Add(status_Mapa1);
								// Saving inside the loop commits each copy separately instead of
								// in one batch at the end.
								emow2s.SaveChanges();
							}
						}
						catch (System.Exception exception)
						{
							// The error text is the fixed prefix followed by the exception
							// message, shown once for each failing row.
							MessageBox.Show(this, "t__6TfPneqHPpDzCrfsk7$9F" + exception.Message, "SSkcxwrlpMMUK_LIID2BE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				// Runs after the context is disposed and whether or not any row failed, so the
				// grid always shows what was actually saved.
				this.ZaladujMapowanieStatusow();
			}
			else
			{
				MessageBox.Show(this, "9qVpP48CtgoyOUSPzvYN3HrEx1mQfsTJa4XZW4wdNa$3", "SSkcxwrlpMMUK_LIID2BE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Deletes the status_mapa record behind each selected grid row, one row and one
		/// SaveChanges at a time, then reloads the grid.
		/// </summary>
		private void tSMIMapaUsun_Click(object sender, EventArgs e)
		{
			if (dgvStatusyMapa.SelectedRows.Count > 0)
			{
				using (emow2s emow2s = new emow2s(this.ConnEmo.ConnectionString))
				{
					// As in the copy handler, the selection is snapshotted with ToList before any
					// record is removed.
					foreach (GridViewRowInfo gridViewRowInfo in dgvStatusyMapa.SelectedRows.ToList())
					{
						try
						{
							int idStatusMapa = 0;
							// An unparsable id gives 0; the lookup then finds no record, so
							// nothing is removed for that row.
							int.TryParse(gridViewRowInfo.Cells["statm_Id"].Value.ToString(), out idStatusMapa);
							status_mapa status_Mapa = emow2s.status_mapa.Where(x => x.statm_Id == idStatusMapa).FirstOrDefault();
							if (status_Mapa != null)
							{
								// Remove marks the tracked entity for deletion, and SaveChanges
								// carries out the delete. A failure here affects only the current
								// row; earlier deletions remain.
								emow2s.status_mapa.Remove(status_Mapa);
								emow2s.SaveChanges();
							}
						}
						catch (System.Exception exception)
						{
							MessageBox.Show(this, "A06R8A9RFVG3T8Bu$TvN1MhgCZiJ4eotJw3WLHoNyHwuYdSj18OLeWCJC6msg" + exception.Message, "ANXpJkTdenMAi1ei1X2zBoj1gmHR5PgiDK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				// Reloads the grid so rows that were deleted disappear and rows that failed stay
				// visible.
				this.ZaladujMapowanieStatusow();
			}
			else
			{
				// Shown when no row is selected; nothing is deleted.
				MessageBox.Show(this, "2Ka96_Odu3a$q3nVoWjyvK6mOPu9F5UIco5Wj$7L1sZ$sqfi3u7VlttjnoJfKt7zyQMo6p38R0g75340OqL4d2gR9ApGalLlB68s$mdvq", "JXsjOSovvK3RJco9RSUf$EUE5", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Enables or disables the mapping grid to match the checkbox. It changes only whether the
		/// grid can be used; it does not change any stored data.
		/// </summary>
		private void chkWlaczMapowanieStatusow_CheckedChanged(object sender, EventArgs e)
		{
			RadCheckBox radCheckBox = (RadCheckBox)sender;
			this.dgvStatusyMapa.Enabled = radCheckBox.Checked;
		}
	}
}
