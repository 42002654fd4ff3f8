/*
 * Creates VAT mapping rows (tax_map) for the settings record identified by IdUstawienia. Two
 * methods clone one grid row's values into new rows that differ only in country, inserting each
 * through SingleInsert and then reloading the grid with ZaladujGridaMapaVAT. A third copies every
 * mapping of the current setting to another setting id, skipping any row that already exists
 * there, and reports how many rows were added and how many were skipped. Exceptions are caught and
 * shown in a message box, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;


namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
		/// <summary>
		/// Cells are read by their grid column header names. Null text cells become "", and null
		/// Firma or negative-VAT flags become false. A null Netto stays null, so the nullable state
		/// of that flag is kept.
		/// </summary>
		private void PowielRekordMapaVAT(GridViewRowInfo sourceRow, string nowyKraj)
		{
			try
			{
				using (emow2s db = new emow2s(ConnEmo.ConnectionString))
				{
					tax_map nowyMapVat = new tax_map
					{
						tax_Sklep = IdUstawienia,
						tax_VatId = sourceRow.Cells["ID VAT"].Value == null ? "" : sourceRow.Cells["ID VAT"].Value.ToString(),
						tax_NewVatId = sourceRow.Cells["ID NOWEGO VAT"].Value == null ? "" : sourceRow.Cells["ID NOWEGO VAT"].Value.ToString(),
						tax_Kraj = nowyKraj,
						tax_IsCompany = sourceRow.Cells["Firma"].Value != null && (bool)sourceRow.Cells["Firma"].Value,
						tax_TypeTransaction = sourceRow.Cells["Rodzaj transakcji"].Value == null ? "" : sourceRow.Cells["Rodzaj transakcji"].Value.ToString(),
						tax_IsNet = sourceRow.Cells["Netto"].Value != null ? (bool?)sourceRow.Cells["Netto"].Value : null,
						tax_NegativeVerified = sourceRow.Cells["Weryfikacja ujemnego VAT"].Value != null && (bool)sourceRow.Cells["Weryfikacja ujemnego VAT"].Value
					};

					db.SingleInsert(nowyMapVat);
				}

				// Reached only after the insert returns, so a failed insert leaves the grid
				// unreloaded.
				ZaladujGridaMapaVAT();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Błąd podczas powielania rekordu: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void PowielRekordMapaVATBulk(GridViewRowInfo sourceRow, List<string> kraje)
		{
			// A null or empty list only shows an information message; nothing is inserted and the
			// grid is not reloaded.
			if (kraje == null || kraje.Count == 0)
			{
				MessageBox.Show(this, "Nie wybrano żadnego kraju.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			try
			{
				using (emow2s db = new emow2s(ConnEmo.ConnectionString))
				{
					// The list is not de-duplicated, so a country listed twice yields two rows. An
					// exception stops the loop, skips the remaining countries and the reload, and
					// the method ends in the error message.
					foreach (string kraj in kraje)
					{
						tax_map nowyMapVat = new tax_map
						{
							tax_Sklep = IdUstawienia,
							tax_VatId = sourceRow.Cells["ID VAT"].Value == null ? "" : sourceRow.Cells["ID VAT"].Value.ToString(),
							tax_NewVatId = sourceRow.Cells["ID NOWEGO VAT"].Value == null ? "" : sourceRow.Cells["ID NOWEGO VAT"].Value.ToString(),
							tax_Kraj = kraj,
							tax_IsCompany = sourceRow.Cells["Firma"].Value != null && (bool)sourceRow.Cells["Firma"].Value,
							tax_TypeTransaction = sourceRow.Cells["Rodzaj transakcji"].Value == null ? "" : sourceRow.Cells["Rodzaj transakcji"].Value.ToString(),
							tax_IsNet = sourceRow.Cells["Netto"].Value != null ? (bool?)sourceRow.Cells["Netto"].Value : null,
							tax_NegativeVerified = sourceRow.Cells["Weryfikacja ujemnego VAT"].Value != null && (bool)sourceRow.Cells["Weryfikacja ujemnego VAT"].Value
						};

						db.SingleInsert(nowyMapVat);
					}
				}

				ZaladujGridaMapaVAT();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Błąd podczas powielania rekordów: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void KopiujMapaVATDoUstawienia(int targetSettingId, string targetSettingName)
		{
			int skopiowano = 0;
			int pominieto = 0;

			try
			{
				using (emow2s db = new emow2s(ConnEmo.ConnectionString))
				{
					List<tax_map> zrodloMapping = db.tax_maps
						.Where(t => t.tax_Sklep == IdUstawienia)
						.ToList();

					foreach (tax_map src in zrodloMapping)
					{
						// Queries once per source row and compares all eight copied fields against
						// rows of the target setting. For example, with 3 source rows of which 1
						// already matches, the summary reads added 2, skipped 1.
						bool istnieje = db.tax_maps.Any(t =>
							t.tax_Sklep == targetSettingId &&
							t.tax_VatId == src.tax_VatId &&
							t.tax_NewVatId == src.tax_NewVatId &&
							t.tax_Kraj == src.tax_Kraj &&
							t.tax_TypeTransaction == src.tax_TypeTransaction &&
							t.tax_IsCompany == src.tax_IsCompany &&
							t.tax_NegativeVerified == src.tax_NegativeVerified &&
							t.tax_IsNet == src.tax_IsNet
						);

						if (istnieje)
						{
							pominieto++;
							continue;
						}

						// Only the setting id changes; every other field is carried over
						// unchanged.
						tax_map nowy = new tax_map
						{
							tax_Sklep = targetSettingId,
							tax_VatId = src.tax_VatId,
							tax_NewVatId = src.tax_NewVatId,
							tax_Kraj = src.tax_Kraj,
							tax_IsCompany = src.tax_IsCompany,
							tax_TypeTransaction = src.tax_TypeTransaction,
							tax_NegativeVerified = src.tax_NegativeVerified,
							tax_IsNet = src.tax_IsNet
						};

						db.SingleInsert(nowy);
						skopiowano++;
					}
				}

				// The summary is shown only if every row was processed. This method does not
				// reload the grid.
				string komunikat =
					"Mapowanie stawek VAT zostało przetworzone.\n\n" +
					"Docelowe ustawienie: " + targetSettingName + "\n" +
					"Dodano rekordów: " + skopiowano + "\n" +
					"Pominięto istniejące: " + pominieto;

				MessageBox.Show(this, komunikat, "Kopiowanie mapowań VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Błąd kopiowania mapowań VAT:\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
