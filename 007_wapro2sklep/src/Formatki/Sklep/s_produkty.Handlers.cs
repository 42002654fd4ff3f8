/*
 * Handles the product grid's commands on the shop form. Background workers set or clear the
 * Eksport flag, either on every product or on the selected rows. The menu items start those
 * workers only when isBusyFormatka reports that none is running, and the completion handlers stop
 * the waiting bar and refresh the grid. Other handlers copy a single cell, open the attribute,
 * image and description dialogs for a product, export the grid to an Excel file, and write
 * per-warehouse prices inside the caller's SQL transaction. BuildDuplicateSets fills two sets of
 * duplicated symbols and EANs, which RowFormatting uses to colour rows and the legend buttons from
 * InitLegend use as grid filters. InitLegend must run before BuildDuplicateSets, or the buttons
 * are never enabled.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using bralaVik.web;
using bralaVik.web.ProduktyPomoc;
using ixraLio.raport.subiekt;
using erp_api.wapro;
using erp_api.wapro.produkt;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;
using wapro2sklep.Formatki.Wapro;
using Produkty = bralaVik.web.ProduktyPomoc.Produkty;
using sklep_zdjecia = ixraLio.formatki.sklep_zdjecia;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty : Telerik.WinControls.UI.RadForm
    {
        #region "zaznaczanie produktów"

        /// <summary>
        /// Runs on a worker thread; grid cells are read and written on the UI thread. It sets the Eksport flag on
        /// the selected rows only, to true or false depending on the argument.
        /// </summary>
        private void bwZaznaczRekordy_DoWork(object sender, DoWorkEventArgs e)
        {
            // value counts the rows already processed and is reported before it is incremented, so
            // for n rows the reports run from 0 to n-1.
            int value = 0;
            //sprawdz co robimy zwieksz lub nie
            bool? a = null;
            string sss = "";
            // count is used only in the progress text.
            int count = dgProdukty.SelectedRows.Count();
            //zaznaczysz

            if ((Boolean)e.Argument == true)
            {
                a = true;
                sss = "e_zaznaczenie".Tlumacz();
            }
            else if ((Boolean)e.Argument == false)
            {
                a = false;
                sss = "e_odznaczenie".Tlumacz();
            }
            if (a != null)
            {
                // The selection is copied into an array on the UI thread, so the loop works on a
                // fixed snapshot even if the user changes the selection while it runs.
                foreach (GridViewRowInfo r in (GridViewRowInfo[])dgProdukty.Invoke((Func<GridViewRowInfo[]>)(() => dgProdukty.SelectedRows.ToArray())))
                {
                    // Each cell write is marshalled to the UI thread on its own, and Invoke waits
                    // for it before the next row starts.
                    dgProdukty.Invoke((MethodInvoker)(() => r.Cells["Eksport"].Value = a));

                    // The localized template receives the action name, the current index and the
                    // total.
                    bwZaznaczRekordy.ReportProgress(value, string.Format("e_trwa_zaznaczanie".Tlumacz(), sss, value, count));
                    value++;
                }
            }
        }

        private void bwZaznaczRekordy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stops the shared waiting bar that the menu handlers start before running the
            // whole-list worker.
            radWaitingBar1.StopWaiting();
        }

        private void bwZaznaczRekordy_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        private void bwZaznacz_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = 0;
            // The loop writes the Eksport property of every product object, not grid cells, so the
            // grid is refreshed only when the worker completes.
            int p = ds.Products.Count;
            foreach (Produkty dr in ds.Products)
            {
                // zaznaczProdukty is set on the UI thread before RunWorkerAsync; the worker's own
                // argument is never read here.
                dr.Eksport = zaznaczProdukty;
                bwZaznacz.ReportProgress(i, string.Format("e_zaczynanie_zaznaczania".Tlumacz(), i, p));
                i++;
            }
        }

        private void bwZaznacz_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Refresh makes the grid show the Eksport values that the worker changed on the data
            // objects.
            dgProdukty.MasterTemplate.Refresh();
            radWaitingBar1.StopWaiting();
        }

        private void bwZaznacz_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        #endregion

        #region "To tez menu"

        private void wszystkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refuses to start while any worker runs. RunWorkerAsync on a busy BackgroundWorker
            // throws InvalidOperationException, and two workers could otherwise write Eksport at
            // the same time.
            if (isBusyFormatka())
            {
                {
                    MessageBox.Show(this, "b_program_zajety".Tlumacz(), "w_uwaga".Tlumacz(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            // Clears Eksport on every product. The field must be set before the worker starts,
            // because the worker reads the field and not its argument.
            zaznaczProdukty = false;
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.Text = "e_czekaj_zaznacz".Tlumacz();
            radWaitingBar1.StartWaiting();
            bwZaznacz.RunWorkerAsync(false);
        }

        private void wszystkoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (isBusyFormatka())
            {
                {
                    MessageBox.Show(this, "b_program_zajety".Tlumacz(), "w_uwaga".Tlumacz(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.Text = "e_czekaj".Tlumacz();
            radWaitingBar1.StartWaiting();
            // Marks every product. The field is set before RunWorkerAsync for the same reason.
            zaznaczProdukty = true;
            bwZaznacz.RunWorkerAsync(true);
        }

        private void wybraneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isBusyFormatka())
            {
                MessageBox.Show(this, "b_program_zajety".Tlumacz(), "w_uwaga".Tlumacz(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Marks only the selected rows; true is the value written into each row's Eksport
            // cell.
            bwZaznaczRekordy.RunWorkerAsync(true);
        }

        private void zaznaczoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isBusyFormatka())
            {
                MessageBox.Show(this, "b_program_zajety".Tlumacz(), "w_uwaga".Tlumacz(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Clears Eksport on the selected rows only.
            bwZaznaczRekordy.RunWorkerAsync(false);
        }

        #endregion
        /// <summary>
        /// Returns true while any of bwZaznacz, bWload, bwZaznaczRekordy or bWexport is running;
        /// every menu handler here checks it before starting work.
        /// </summary>
        public bool isBusyFormatka()
        {
            if (bwZaznacz.IsBusy)
            {
                return true;
            }
            if (bWload.IsBusy)
            {
                return true;
            }
            if (bwZaznaczRekordy.IsBusy)
            {
                return true;
            }
            if (bWexport.IsBusy)
            {
                return true;
            }
            return false;
        }

        #region "events"
        //copy/paste
        private void dgProdukty_Copying(object sender, GridViewClipboardEventArgs e)
        {
            // The grid's own copy is cancelled so that only the current cell's text goes to the
            // clipboard; an empty cell leaves the clipboard unchanged.
            e.Cancel = true;
            {
                if (dgProdukty.CurrentCell.Value != null)
                {
                    Clipboard.SetText(dgProdukty.CurrentCell.Value.ToString());
                }
            }
        }

        private void dgProdukty_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Column index 0 is ignored, and only the two named columns below react to a
            // double-click.
            if (e.ColumnIndex > 0)
            {
                if (e.Column.Name == "idwarianta_atrr")
                {
                    int produkt = 0;
                    // If the product id does not parse, produkt stays 0 and is passed to the
                    // attributes dialog as 0.
                    int.TryParse(dgProdukty.Rows[e.RowIndex].Cells["id_produktu_wap"].Value.ToString(), out produkt);
                    sklep_atrybuty a = new sklep_atrybuty(ds.Warranty, produkt);
                    a.ShowDialog();
                }
                if (e.Column.Name == "id2")
                {
                    string symbol = dgProdukty.Rows[e.RowIndex].Cells["Symbol"].Value.ToString();
                    // If images are not loaded yet, the user is told and no dialog opens.
                    if (dtImg == null)
                    {
                        ds_img_MessageBox();
                        return;
                    }
                    // The image dialog receives the shared image table, the row's symbol, the
                    // settings id, the image path, the connection and the web service type.
                    sklep_zdjecia s1 = new sklep_zdjecia(dtImg.Images, symbol, IdUstawienia, uObrazki.SubiektSciezka, ConnEmo) { typWebserwisu = typWebserwisu };
                    s1.ShowDialog();
                }
            }
        }
        private void eksportDoPlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel files (*.xlsx)|*.xlsx|Excel files (*.xls)|*.xls";
            sfd.RestoreDirectory = true;

            // Nothing happens if the user cancels the dialog.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string path = sfd.FileName;

                    // The workbook is rendered into memory first, so the target file is created
                    // only after rendering succeeds; FileMode.Create then overwrites any existing
                    // file.
                    using (MemoryStream stream = new MemoryStream())
                    {
                        GridViewSpreadExport exporter = new GridViewSpreadExport(dgProdukty);
                        SpreadExportRenderer renderer = new SpreadExportRenderer();
                        exporter.RunExport(stream, renderer);

                        using (FileStream file = new FileStream(path, FileMode.Create, System.IO.FileAccess.Write))
                        {
                            stream.WriteTo(file);
                        }
                    }

                    MessageBox.Show(this, "e_export_zakonczony".Tlumacz(), "e_export".Tlumacz(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Any failure, whether in rendering or in writing the file, is shown with the
                    // exception message appended.
                    MessageBox.Show(this, "e_export_nie_udany".Tlumacz() + ex.Message, "e_export".Tlumacz(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region "zmiana cen"

        /// <summary>
        /// Writes one price record for each entry of cena (key is the price id, value is the net
        /// price) against the item found by the product's symbol in idMagazynu. It runs inside the
        /// caller's transaction and sets a named savepoint first, so a failure rolls back only this
        /// product's changes. The exception is not rethrown, so the caller carries on with the
        /// transaction still open.
        /// </summary>
        private void ZmienCenyProduktu(SqlTransaction trans, Raport rap, SqlConnection Conn, Dictionary<int, decimal> cena, Produkty dr)
        {
            try
            {
                trans.Save("ZmienCenyProduktu");
                Produkt p = new Produkt();
                decimal vat = sys.znajdzVAT(dr.StawkaVAT, Conn, trans);
                int idtowar = sys.znajdzTowar(symbolProduktu, dr.Symbol, idMagazynu, Conn, trans, false);
                foreach (KeyValuePair<int, decimal> c in cena)
                {
                    var c1 = new PriceRecords(Conn, trans);//cena
                    c1.Transaction = trans;
                    c1.Tc_idtowar = idtowar;
                    c1.IdCeny = c.Key;
                    // Each record gets a fresh id from IdentityCena within the same transaction.
                    c1.Tc_id = sys.IdentityCena(Conn, trans);
                    // The purchase net price is assigned only when aktBezCenyZakupu is false;
                    // otherwise this code does not set it.
                    if (!aktBezCenyZakupu)
                    {
                        c1.Tc_cenanetto0 = dr.CenaZakup;
                    }
                    c1.Tc_cenanetto1 = c.Value;
                    // Gross equals net × (1 + VAT/100), rounded to 2 places with decimal.Round's
                    // default banker's rounding. For example, net 10.00 at VAT 23 gives 12.30, and
                    // a midpoint such as 12.285 becomes 12.28.
                    c1.Tc_cenabrutto1 = decimal.Round(c1.Tc_cenanetto1 * (decimal.One + (vat / 100)), 2);
                    c1.UpdateForWarehouse(idMagazynu);
                }
            }
            catch (Exception)
            {
                // Rolls back to the savepoint set at the start, undoing only what this call wrote.
                trans?.Rollback("ZmienCenyProduktu");
            }
        }

        //konfekcja
        private void ZmienCenyProduktu(ref int i, SqlTransaction trans, Raport rap, SqlConnection Conn, Dictionary<int, decimal> cena, Produkty dr, Wariant dr2)
        {
        }

        private void UruchomHTMLEditorMenuItem_Click(object sender, EventArgs e)
        {
            if (isBusyFormatka())
            {
                MessageBox.Show(this, "b_program_zajety".Tlumacz(), "w_uwaga".Tlumacz(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Only the first selected row is edited; with no selection, nothing happens.
                GridViewRowInfo r = dgProdukty.SelectedRows.Cast<GridViewRowInfo>().FirstOrDefault();
                if (r != null)
                {
                    EditedProductScope oo = new EditedProductScope();
                    oo._id = 0;
                    // If the id does not parse, _id stays 0.
                    int.TryParse(r.Cells["id_produktu_wap"].Value.ToString(), out oo._id);
                    string symbol = r.Cells["Symbol"].Value.ToString();
                    // The description comes from the first product matching IsEditedProduct. If
                    // none matches, FirstOrDefault returns null and the resulting exception lands
                    // in the catch below.
                    string bb = ds.Products.Where(oo.IsEditedProduct).FirstOrDefault().Opis;
                    // For a blank description, the editor is not opened and a warning naming the
                    // symbol is shown instead.
                    if (!string.IsNullOrWhiteSpace(bb))
                    {
                        DescriptionEditorScope r1 = new DescriptionEditorScope();
                        r1.fPar = new w_opis(ConnStr);
                        r1.fPar.Produkt = oo._id;
                        r1.fPar.opis = bb;
                        // ShowDialog is modal, so the copy below runs only after the editor
                        // closes.
                        r1.fPar.ShowDialog();
                        // The text from the dialog is copied onto every product matching
                        // IsProductToUpdate.
                        ds.Products.Where(oo.IsProductToUpdate).ToList().ForEach(r1.CopyEditedDescription);
                    }
                    else
                    {
                        MessageBox.Show(this, string.Format("n_bez_opisu_odczytu".Tlumacz(), symbol), "w_ostrzezenie".Tlumacz(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go only to the event log, when one is set, at low priority; the user is
                // not told.
                evLog?.WriteEntry("Wyst?pi? b??d podczas edycji opisu. Szczeg??y: " + ex.Message, EventType.ErrorPriorityLow);
            }
        }

        #endregion
        /// <summary>
        /// Rebuilds both duplicate sets from ds.Products and then sets the filter buttons' enabled
        /// state.
        /// </summary>
        private void BuildDuplicateSets()
        {
            _dupSymbole.Clear();
            _dupEANy.Clear();

            // With no data, the sets stay empty and the buttons keep their previous state.
            if (ds?.Products == null) return;

            // Blank symbols are skipped and symbols are compared ignoring case; each group's key
            // is added once. For example, "A1", "a1" and "B2" add only one entry, for the A1
            // group.
            foreach (var g in ds.Products
                .Where(p => !string.IsNullOrWhiteSpace(p.Symbol))
                .GroupBy(p => p.Symbol, StringComparer.OrdinalIgnoreCase)
                .Where(g => g.Count() > 1))
                _dupSymbole.Add(g.Key);

            // EANs follow the same rules: blanks are skipped, case is ignored, and only values
            // occurring at least twice are added.
            foreach (var g in ds.Products
                .Where(p => !string.IsNullOrWhiteSpace(p.EAN))
                .GroupBy(p => p.EAN, StringComparer.OrdinalIgnoreCase)
                .Where(g => g.Count() > 1))
                _dupEANy.Add(g.Key);
            // The buttons exist only after InitLegend has run. "Show all" is always enabled here,
            // and each duplicate filter only when its set is non-empty.
            if (_btnPokazWszystko != null)
            {
                _btnPokazWszystko.Enabled = true;
                _btnDupSymbol.Enabled = _dupSymbole.Count > 0;
                _btnDupEAN.Enabled = _dupEANy.Count > 0;
            }
        }

        private void dgProdukty_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            // Header, filter and other non-data rows get no fill.
            if (!(e.RowElement.RowInfo is GridViewDataRowInfo row))
            {
                e.RowElement.DrawFill = false;
                return;
            }

            var symbol = row.Cells["Symbol"]?.Value?.ToString();
            var ean = row.Cells["KodKreskowy"]?.Value?.ToString();

            bool isDupSymbol = !string.IsNullOrWhiteSpace(symbol) && _dupSymbole.Contains(symbol);
            bool isDupEan = !string.IsNullOrWhiteSpace(ean) && _dupEANy.Contains(ean);

            // A duplicated symbol takes precedence over a duplicated EAN, so a row with both shows
            // the symbol colour.
            if (isDupSymbol)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = _colorDupSymbol;
            }
            else if (isDupEan)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                e.RowElement.BackColor = _colorDupEAN;
            }
            else
            {
                // The grid reuses row elements while scrolling, so rows without duplicates must be
                // reset, or they would keep a colour from an earlier row.
                e.RowElement.DrawFill = false;
                e.RowElement.BackColor = Color.Empty;
            }
        }
        private void InitLegend()
        {
            // Dodatkowa kolumna na panel + przyciski
            tLPkategoria.ColumnCount = 3;
            // The grid spans all three columns so the added column does not narrow it. The pause
            // button moves to column 2, row 1, and the legend takes column 1 of the same row.
            tLPkategoria.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tLPkategoria.SetColumnSpan(dgProdukty, 3);
            // Przycisk Przerwa przenosimy do kolumny 2, wiersz 1
            tLPkategoria.SetCellPosition(butPrzerwa,
                new TableLayoutPanelCellPosition(2, 1));

            var legendPanel = new FlowLayoutPanel
            {
                AutoSize = true,
                FlowDirection = FlowDirection.LeftToRight,
                Padding = new Padding(6, 4, 6, 4),
                Anchor = AnchorStyles.None
            };

            // The legend squares use the same colour fields as RowFormatting.
            legendPanel.Controls.Add(CreateLegendItem(_colorDupSymbol, "d_dup_symbol".Tlumacz()));

            // Separator
            legendPanel.Controls.Add(new Label { Width = 20, AutoSize = false });

            legendPanel.Controls.Add(CreateLegendItem(_colorDupEAN, "d_dup_ean".Tlumacz()));
            tLPkategoria.Controls.Add(legendPanel, 1, 1);

            legendPanel.Controls.Add(new Label { Width = 30, AutoSize = false });
            // Przyciski filtrowania
            _btnPokazWszystko = new Button
            {
                Text = "d_filter_all".Tlumacz(),
                AutoSize = true,
                Margin = new Padding(0, 0, 6, 0),
                Enabled = false
            };

            _btnDupSymbol = new Button
            {
                Text = "d_filter_dup_symbol".Tlumacz(),
                AutoSize = true,
                Margin = new Padding(0, 0, 6, 0),
                Enabled = false
            };

            _btnDupEAN = new Button
            {
                Text = "d_filter_dup_ean".Tlumacz(),
                AutoSize = true,
                Margin = new Padding(0, 0, 6, 0),
                Enabled = false
            };

            // Clears every grid filter, including any the user set by hand.
            _btnPokazWszystko.Click += (_, __) => dgProdukty.FilterDescriptors.Clear();

            _btnDupSymbol.Click += (_, __) =>
            {
                dgProdukty.FilterDescriptors.Clear();
                // The set is copied to an array at click time, so a later BuildDuplicateSets does
                // not change an active filter until the button is clicked again.
                dgProdukty.FilterDescriptors.Add(
                    "Symbol", FilterOperator.IsIn,
                    _dupSymbole.Select(s => (object)s).ToArray());
            };

            _btnDupEAN.Click += (_, __) =>
            {
                dgProdukty.FilterDescriptors.Clear();
                // Filters on the KodKreskowy column, the same column RowFormatting reads for EAN
                // duplicates.
                dgProdukty.FilterDescriptors.Add(
                    "KodKreskowy", FilterOperator.IsIn,
                    _dupEANy.Select(s => (object)s).ToArray());
            };

            legendPanel.Controls.Add(_btnPokazWszystko);
            legendPanel.Controls.Add(_btnDupSymbol);
            legendPanel.Controls.Add(_btnDupEAN);
        }
        /// <summary>
        /// Builds one legend entry: a 14×14 colour square followed by its label, with a top margin
        /// of 3 on the square to line it up with the text.
        /// </summary>
        private static FlowLayoutPanel CreateLegendItem(Color color, string text)
        {
            return new FlowLayoutPanel
            {
                AutoSize = true,
                FlowDirection = FlowDirection.LeftToRight,
                Margin = new Padding(0, 0, 8, 0),
                Padding = new Padding(0),
                Controls =
                {
            new Panel
            {
                Width = 14,
                Height = 14,
                BackColor = color,
                Margin = new Padding(0, 3, 5, 0)
            },
            new Label
            {
                Text = text,
                AutoSize = true,
                Margin = new Padding(0)
            }
                }
            };
        }
    }
}
