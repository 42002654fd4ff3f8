/*
 * Handles three grid-form actions and the form's disposal. A menu action picks an .xlsx path and
 * starts the import worker, and a second menu action starts the load worker in cache-clearing
 * mode. Edits to the code or attribute column of a product row create, update or delete that
 * product's shop link record, and then copy the new value into the matching entry of lProdukty.
 * Each action sets the worker's shared fields (typImportu, plikImportu, errMsg, kasujInfoOsklepie)
 * before calling RunWorkerAsync, and returns without starting anything while that worker is busy.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using lormeVan.Get.Produkty;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using Z.EntityFramework.Extensions;
using Environment = System.Environment;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : RadForm
    {
        private void opisWybranychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A second start is refused silently, because BackgroundWorker throws if
            // RunWorkerAsync is called while it is already running.
            if (bWimport.IsBusy)
                return;
            // typImportu is set before the dialog opens, so cancelling the dialog still leaves it
            // at 5 even though no worker starts.
            typImportu = 5;
            SaveFileDialog fdialog = new SaveFileDialog()
            {
                Filter = "Plik Excel(*.xlsx)|*.xlsx|" + "All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            // The error text and the target path are set only after the user confirms, and the
            // worker starts right after them.
            if (fdialog.ShowDialog() == DialogResult.OK)
            {
                errMsg = "";
                plikImportu = fdialog.FileName;
                bWimport.RunWorkerAsync();
            }
        }

        // The grid columns whose edits are written back to the shop's product link.
        private const string ProduktStalyKod = "kodColumn";
        private const string ProduktStalyCenaNetto = "cenaColumn";
        private const string ProduktStalyAtrybut = "atrybutIdColumn";

        /// <summary>
        /// The handler reacts only to the columns named above; all other cell edits fall through
        /// untouched. Any exception outside the inner database blocks ends up in the message box at
        /// the bottom. That includes a null cell Value passed to ToString.
        /// </summary>
        private void dGProdukty_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            try
            {
                GridViewDataColumn column = dGProdukty.Columns[e.ColumnIndex];

                // A price edit passes this filter, but the switch below has cases only for the
                // code and attribute columns.
                if (column.Name == ProduktStalyKod ||
                    column.Name == ProduktStalyCenaNetto ||
                    column.Name == ProduktStalyAtrybut)
                {
                    bool stan = true;
                    int produktId = 0;
                    int atrybutId = 0;
                    int wirtualny = 0;
                    var programId = 0;
                    long sklepId = 0;

                    long pskId = 0;

                    decimal cena = 0;

                    // Every row value is read back from its grid cell as text. TryParse writes 0
                    // or false when the text does not parse, so a blank id cell reads as 0, and 0
                    // decides below between inserting a new record and changing an existing one.
                    int.TryParse(dGProdukty.Rows[e.RowIndex].Cells["idProduktuColumn"].Value.ToString(), out produktId);
                    bool.TryParse(dGProdukty.Rows[e.RowIndex].Cells["stanColumn"].Value.ToString(), out stan);
                    long.TryParse(dGProdukty.Rows[e.RowIndex].Cells["idSklepuColumn"].Value.ToString(), out sklepId);
                    long.TryParse(dGProdukty.Rows[e.RowIndex].Cells["idPrzypisaniaColumn"].Value.ToString(), out pskId);
                    int.TryParse(dGProdukty.Rows[e.RowIndex].Cells["atrybutIdColumn"].Value.ToString(), out atrybutId);
                    int.TryParse(dGProdukty.Rows[e.RowIndex].Cells["wirtualnyColumn"].Value.ToString(), out wirtualny);
                    int.TryParse(dGProdukty.Rows[e.RowIndex].Cells["idProgramuColumn"].Value.ToString(), out programId);
                    decimal.TryParse(dGProdukty.Rows[e.RowIndex].Cells["cenaColumn"].Value.ToString(), out cena);

                    decimal stanMagazynowy = 0;
                    decimal.TryParse(dGProdukty.Rows[e.RowIndex].Cells["stan_Magazynowy_ColumnNiewi"].Value.ToString(), out stanMagazynowy);

                    switch (column.Name)
                    {
                        case ProduktStalyKod:
                            try
                            {
                                using (var emo2shop = new emow2s(ConnEmo.ConnectionString))
                                {
                                    // When pskId is 0, the row has no link record yet. A new
                                    // record is inserted from the row's values, with the
                                    // distributor set to 0, an empty package value and status
                                    // true.
                                    if (pskId == 0)
                                    {
                                        var itemToAdd = new produkty_sklep()
                                        {

                                            psk_Atrybut = atrybutId,
                                            psk_Cena = cena,
                                            psk_Dystrybutor = 0,
                                            psk_IdSklepu = (int)sklepId,
                                            psk_Ilosc = stanMagazynowy,
                                            psk_Kod = dGProdukty.Rows[e.RowIndex].Cells["kodColumn"].Value.ToString(),
                                            psk_Modyfikacja = DateTime.Now,
                                            psk_Nazwa = dGProdukty.Rows[e.RowIndex].Cells["nazwaColumn"].Value.ToString(),
                                            psk_Paczka = string.Empty,
                                            psk_Produkt = produktId,
                                            psk_Sklep = IdUstawienia,
                                            psk_Status = true,
                                            psk_Wirtualny = wirtualny
                                        };
                                        emo2shop.SingleInsert(itemToAdd);
                                    }
                                    else
                                    {
                                        // An existing link record whose shop id has been cleared
                                        // to 0 is deleted, for example pskId 12 with sklepId 0
                                        // removes record 12. A missing record is skipped.
                                        if (pskId > 0 && sklepId == 0)
                                        {
                                            var itemToRemove = emo2shop.produkty_sklep.Where(p => p.psk_Id == pskId).FirstOrDefault();
                                            if (itemToRemove != null)
                                                emo2shop.SingleDelete(itemToRemove);
                                        }
                                        else
                                        {
                                            // In any other case the existing record gets the new
                                            // shop id and attribute, and its price and quantity
                                            // are reset to 0, for example pskId 12 with sklepId
                                            // 345.
                                            var itemToUpdate = emo2shop.produkty_sklep.Where(p => p.psk_Id == pskId).FirstOrDefault();
                                            itemToUpdate.psk_IdSklepu = (int)sklepId;
                                            itemToUpdate.psk_Modyfikacja = DateTime.Now;
                                            itemToUpdate.psk_Atrybut = atrybutId;
                                            itemToUpdate.psk_Cena = 0;
                                            itemToUpdate.psk_Ilosc = 0;
                                            emo2shop.SingleUpdate(itemToUpdate);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A database failure is only logged with the product name, so the
                                // in-memory list below is still updated even though nothing was
                                // saved.
                                new ixraLio.objekty.EventLog(ConnStr) { Source = "Produkty" }.WriteEntry(string.Format("Błąd zapisu produktu w sklepie:{0}{1}{0}{2}", Environment.NewLine, ex.Message, dGProdukty.Rows[e.RowIndex].Cells["nazwaColumn"].Value.ToString()), EventLogEntryType.Error);
                            }

                            // This keeps the cached product list in step with the grid by matching
                            // on the program id. If no entry matches, the dereference throws, and
                            // the outer catch reports it.
                            lProdukty.Where(x => x.ProgramEmoId == programId).FirstOrDefault().SklepId = (int)sklepId;
                            break;
                        // The attribute branch inserts a record the same way. Unlike the code
                        // branch, it never deletes, and it loads the existing record with Single,
                        // which throws into the log unless exactly one record has that id.
                        case ProduktStalyAtrybut:
                            try
                            {
                                using (var emo2shop = new emow2s(ConnEmo.ConnectionString))
                                {
                                    produkty_sklep itemToAdd = null;
                                    if (pskId == 0)
                                    {

                                        itemToAdd = new produkty_sklep()
                                        {
                                            psk_Atrybut = atrybutId,
                                            psk_Cena = cena,
                                            psk_Dystrybutor = 0,
                                            psk_IdSklepu = (int)sklepId,
                                            psk_Ilosc = stanMagazynowy,
                                            psk_Kod = dGProdukty.Rows[e.RowIndex].Cells["kodColumn"].Value.ToString(),
                                            psk_Modyfikacja = DateTime.Now,
                                            psk_Nazwa = dGProdukty.Rows[e.RowIndex].Cells["nazwaColumn"].Value.ToString(),
                                            psk_Paczka = string.Empty,
                                            psk_Produkt = produktId,
                                            psk_Sklep = IdUstawienia,
                                            psk_Status = true,
                                            psk_Wirtualny = wirtualny
                                        };
                                        emo2shop.SingleInsert(itemToAdd);
                                    }
                                    else
                                    {
                                        itemToAdd = emo2shop.produkty_sklep.Single(p => p.psk_Id == pskId);
                                        itemToAdd.psk_IdSklepu = (int)sklepId;
                                        itemToAdd.psk_Modyfikacja = DateTime.Now;
                                        itemToAdd.psk_Atrybut = atrybutId;
                                        itemToAdd.psk_Cena = 0;
                                        itemToAdd.psk_Ilosc = 0;
                                        emo2shop.SingleUpdate(itemToAdd);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                new ixraLio.objekty.EventLog(ConnStr) { Source = "Produkty" }.WriteEntry(string.Format("Błąd zapisu produktu w sklepie:{0}{1}{0}{2}", Environment.NewLine, ex.Message, dGProdukty.Rows[e.RowIndex].Cells["nazwaColumn"].Value.ToString()), EventLogEntryType.Error);
                            }

                            // The attribute value is copied into the cached list whether or not
                            // the save above succeeded.
                            lProdukty.Where(x => x.ProgramEmoId == programId).FirstOrDefault().AtrybutId = atrybutId;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Kontrola kodu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The waiting bar is started over the panel and the parameters are refreshed before the
        /// delete mode is set and the worker starts, so the worker runs with current settings.
        /// </summary>
        private void tsmiCacheShop_Click(object sender, EventArgs e)
        {
            if (!bWload.IsBusy)
            {
                radWaitingBar1.Text = "Wykonywanie";
                radWaitingBar1.AssociatedControl = this.panel;
                // If the worker is busy, none of this runs and a message box is shown instead.
                radWaitingBar1.StartWaiting();
                GetParametry();
                kasujInfoOsklepie = WhatDelete.KasujCache;
                bWload.RunWorkerAsync();
            }
            else
                MessageBox.Show(this, "Pobieranie", "Kontrola kodu", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, which are released only on an
            // explicit dispose. The base form is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
