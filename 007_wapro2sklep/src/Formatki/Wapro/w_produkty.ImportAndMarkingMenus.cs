/*
 * Imports and exports product descriptions and stock levels as XLSX files, and marks products for
 * export, all for the product list form. The menu handlers set typImportu and plikImportu, then
 * start bWimport. Its DoWork picks an export routine or the description import from typImportu,
 * and its completion handler either reloads the list or shows errMsg. errMsg is the shared result
 * channel: it is cleared before each run, set by whichever step fails, and read once the worker
 * ends. Marking runs on bwZaznaczRekordy, which sets the Eksport flag on lProdukty entries for the
 * selected grid rows; the grid is refreshed when it completes.
 */
#pragma warning disable 1591

namespace wapro2sklep.Formatki.Wapro
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using wapro2sklep.model;
    using lormeVan.Get.Produkty;
    using System.Data.SqlClient;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
    using Telerik.Windows.Documents.Spreadsheet.Model;
    using bralaVik.Helpers;

    public partial class w_produkty : Telerik.WinControls.UI.RadForm
    {
        #region Metody

        /// <summary>
        /// Refreshes the grid so changed Eksport values become visible, then clears and stops the
        /// waiting bar.
        /// </summary>
        private void bwZaznacz_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            dGProdukty.MasterTemplate.Refresh();
            radWaitingBar1.Text = string.Empty;
            radWaitingBar1.StopWaiting();
        }
        private void rekordyZaznaczoneDoEksportuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets Eksport on every product in lProdukty, not only the selected rows, and runs on
            // the UI thread without a grid refresh.
            foreach(var p in lProdukty)
            {
                p.Eksport = true;
            }
        }

        public static Workbook GetBook(Stream input)
        {
            // Any exception from parsing the stream propagates to the caller, which in ImportData
            // lands in its catch block.
            IWorkbookFormatProvider formatProvider = new XlsxFormatProvider();
            return formatProvider.Import(input);
        }

        /// <summary>
        /// Reads the first worksheet into ImportProduct rows, mapping columns A to H to fields. On
        /// failure it sets errMsg and logs the error, and returns whatever rows were added before
        /// the exception, so callers must check errMsg rather than the list.
        /// </summary>
        List<ImportProduct> ImportData(string aFileName, bool _header)
        {
            List<ImportProduct> dd = new List<ImportProduct>();
            try
            {
                WorkbookFormatProviderBase formatProvider = new XlsxFormatProvider();
                Workbook workbook = GetBook(System.IO.File.OpenRead(aFileName));
                Worksheet worksheet = workbook.Worksheets.FirstOrDefault();
                if (worksheet != null)
                {
                    // With _header true, row 0 is treated as column titles and reading starts at
                    // row 1.
                    int start = 0;
                    if (_header)
                    {
                        start = 1;
                    }
                    for (int rowIndex = start; rowIndex < worksheet.Rows.Count; rowIndex++)
                    {                     
                        // Reading stops at the first row whose column A is empty or whitespace, so
                        // any rows after such a gap are never imported.
                        if (string.IsNullOrWhiteSpace(worksheet.Cells[rowIndex, 0].GetValue().Value.RawValue.ToString()))
                        {
                            break;
                        }

                        // Eight columns (indices 0 to 7) are read per row; cells beyond H are
                        // ignored.
                        int last = 7;
                        ImportProduct row = new ImportProduct();

                        for (int columnIndex = 0; columnIndex <= last; columnIndex++)
                        {
                            CellSelection cell = worksheet.Cells[rowIndex, columnIndex];
                            RangePropertyValue<ICellValue> value = cell.GetValue();
                            if (cell.GetValue() != null)
                            {
                                switch (columnIndex)
                                {
                                    // Symbol, Nazwa, Opis and MetaKeywords are trimmed, while
                                    // columns E to G keep their raw text with surrounding spaces.
                                    // Trimming Symbol matters because ImportPliku matches it
                                    // exactly against product symbols.
                                    case 0:
                                        row.Symbol = value.Value.RawValue.Trim();
                                        break;
                                    case 1:
                                        row.Nazwa = value.Value.RawValue.Trim();
                                        break;
                                    case 2:
                                        row.Opis = value.Value.RawValue.Trim();
                                        break;
                                    case 3:
                                        row.MetaKeywords = value.Value.RawValue.Trim();
                                        break;
                                    case 4:
                                        row.MetaDescription = value.Value.RawValue;
                                        break;
                                    case 5:
                                        row.MetaTitle = value.Value.RawValue;
                                        break;
                                    case 6:
                                        row.Tag = value.Value.RawValue;
                                        break;
                                    case 7:
                                        // TryParse leaves 0 in wirtual when the text is not an
                                        // integer, so "1" gives 1 while an empty cell or "tak"
                                        // gives 0.
                                        int wirtual = 0;
                                        int.TryParse(value.Value.RawValue, out wirtual);
                                        row.Wirtualny = wirtual;
                                        break;
                                }
                            }
                        }
                        // A row is added even if only column A is filled; its other fields stay at
                        // their defaults.
                        dd.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                // ImportPliku checks this message to decide whether to write anything to the
                // database.
                errMsg = ex.Message;
                if(evLog != null)
				evLog.WriteEntry("Błąd ImportData: " + ex.Message, EventLogEntryType.Error);
            }
            return dd;
        }

        /// <summary>
        /// Dispatches on typImportu: 4 exports stock with dostepne false, 3 with dostepne true, 2
        /// exports descriptions of all products, 5 only those marked Eksport, and any other value
        /// imports descriptions. It runs on the worker thread and reports failures only through
        /// errMsg.
        /// </summary>
        private void bWimport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            errMsg = string.Empty;
           
            if (typImportu == 4)
            {
                //Nowy plik stanów
                ExportPlikuStany(false);
            }
            else
            if(typImportu == 3)
            {
                //Nowy plik stanów
                ExportPlikuStany(true);
            }
            else
            if (typImportu == 2)
            {
                //Nowy plik
                ExportPliku();
            }
            else
            if (typImportu == 5)
            {
                ExportWybrane();
            }
            else
            {
                //Import opisów
                ImportPliku();
            }
        }

        void ExportPlikuStany(bool dostepne)
        {
            try
            {
                // The workbook with a "Stany" sheet is created first; SaveStany then writes to
                // that same file.
                excel.CreateSpreadsheetWorkbook(plikImportu, "Stany", lProdukty);
                // Because errMsg is an out argument, SaveStany's message replaces whatever errMsg
                // held, so the completion handler sees its result.
                excel.SaveStany(plikImportu, lProdukty, dostepne, out errMsg);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message.ToString();
            }
        }

        void ExportPliku()
        {
            try
            {             
                // Creates an "Opisy" workbook for every product in lProdukty, then fills it
                // through excel.Save.
                excel.CreateSpreadsheetWorkbook(plikImportu, "Opisy", lProdukty);
                excel.Save(plikImportu, lProdukty);             
            }
            catch (Exception ex)
            {
                errMsg = ex.Message.ToString();
            }
        }

        void ExportWybrane()
        {
            try
            {
                // Only products marked Eksport are written. If none are marked, an empty list
                // still goes to both calls.
                List<ProductViewModel> lwprod = lProdukty.Where(pv => pv.Eksport == true).ToList();
                excel.CreateSpreadsheetWorkbook(plikImportu, "Opisy", lwprod);
                excel.Save(plikImportu, lwprod);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message.ToString();
            }
        }

        void ImportPliku()
        {
            emow2s context = null;
            opis dekl = null;
            try
            {
                // The file is read with its first row treated as a header.
                List<ImportProduct> dd =  ImportData(plikImportu, true);

              
                // errMsg was cleared by DoWork, and ImportData sets it when the file cannot be
                // read, so a bad file stops the import here and its error message is shown.
                if (errMsg == string.Empty)
                {                  
                    // The database context is opened only after the file has been read without
                    // error.
                    context = new wapro2sklep.model.emow2s(ConnEmo.ConnectionString);
                    int ile = 0;
                    int ilu = dd.Count;

                    foreach (ImportProduct dr in dd)
                    {
                        try
                        {
                            // _produkt stays 0 when no product has this symbol. If several share
                            // it, the loop keeps the last match's Id.
                            var p = new { _produkt = 0, _wirtualny = dr.Wirtualny };
                            foreach (ProductViewModel pv in lProdukty.Where(pv => pv.Symbol == dr.Symbol))
                            {
                                p = new { _produkt = pv.Id, _wirtualny = dr.Wirtualny };
                            }
                                                       
                            // Rows whose symbol matches no loaded product are skipped without
                            // error, but they still count in ile.
                            if (p._produkt > 0)
                            {
                                dekl = null;
                                // A description is keyed by product, shop (Form1.SklepId) and the
                                // virtual flag. The same product can therefore hold separate
                                // descriptions for Wirtualny 0 and 1 in one shop.
                                if (context.opis.Where(x => x.o_Produkt == p._produkt && x.o_Sklep == Form1.SklepId && x.o_Wirtualny == p._wirtualny).Count() > 0)
                                {
                                    dekl = context.opis.Where(x => x.o_Produkt == p._produkt && x.o_Sklep == Form1.SklepId && x.o_Wirtualny == p._wirtualny).First();
                                }

                                // A new description copies every column from the sheet, including
                                // empty ones.
                                if (dekl == null)
                                {
                                    //Nowy opis
                                    dekl = new opis();
                                    dekl.o_Nazwa = dr.Nazwa;
                                    dekl.o_Opis = dr.Opis;
                                    dekl.o_Produkt = p._produkt;
                                    dekl.o_Sklep = Form1.SklepId;
                                    dekl.o_Tag = dr.Tag;
                                    dekl.o_Title = dr.MetaTitle;
                                    dekl.o_Description = dr.MetaDescription;
                                    dekl.o_Keywords = dr.MetaKeywords;
                                    dekl.o_Wirtualny = p._wirtualny;
                                    context.opis.Add(dekl);
                                    // SaveChanges runs per row, so each row is committed on its
                                    // own. A later failing row does not undo rows already saved.
                                    context.SaveChanges();
                                }
                                else
                                {
                                    // When updating, an empty cell keeps the stored text, so
                                    // blanking a cell in the sheet never erases an existing
                                    // description.
                                    if (!string.IsNullOrEmpty(dr.Nazwa))
                                        dekl.o_Nazwa = dr.Nazwa;
                                    if (!string.IsNullOrEmpty(dr.Opis))
                                        dekl.o_Opis = dr.Opis;
                                    if (!string.IsNullOrEmpty(dr.Tag))
                                        dekl.o_Tag = dr.Tag;
                                    if (!string.IsNullOrEmpty(dr.MetaTitle))
                                        dekl.o_Title = dr.MetaTitle;
                                    if (!string.IsNullOrEmpty(dr.MetaDescription))
                                        dekl.o_Description = dr.MetaDescription;
                                    if (!string.IsNullOrEmpty(dr.MetaKeywords))
                                        dekl.o_Keywords = dr.MetaKeywords;
                                    dekl.o_Wirtualny = p._wirtualny;
                                    context.SaveChanges();
                                }
                            }
                            ile++;
                        }
                        catch (Exception ex)
                        {
                            // A failing row is only logged with its symbol, and the loop
                            // continues. errMsg stays empty, so the completion handler shows no
                            // error for it.
                            if (evLog != null)
                            evLog.WriteEntry(string.Format("Błąd importu dla symbolu {0}. {1}", dr.Symbol, ex.Message), EventLogEntryType.Error);
                        }                      
                        // Progress is reported after every row, but ile counts only rows that did
                        // not throw. For example, with 10 rows where row 3 fails, the last report
                        // reads "Import 9/10".
                        bWimport.ReportProgress(ile, $"Import {ile}/{ilu}");
                    }                
                }     
            }
            catch (Exception ex)
            {
                // Errors outside the per-row loop, such as opening the context, end the import and
                // surface through errMsg.
                errMsg = ex.Message;
            }
            finally
            {
                context = null;
                dekl = null;
            }
        }

        /// <summary>
        /// On success, only typImportu 1 triggers a reload through bWload so imported descriptions
        /// show in the grid; exports finish silently. Any errMsg is shown in a message box,
        /// whatever the operation.
        /// </summary>
        private void bWimport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (errMsg == string.Empty)
            {
                if (typImportu == 1)
                {
                    bWload.RunWorkerAsync();
                }
            }
            else
            {
                MessageBox.Show(this, $"Wystąpił błąd: {errMsg}", $"Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bWimport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Closes the event log used by the import and read steps when the form closes.
        /// </summary>
        private void w_produkty_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(evLog != null)
            {
                evLog.Close();
            }
        }

        /// <summary>
        /// Opens the description editor for the first selected row. If the dGIdKod text does not
        /// parse, _id is 0. After the modal dialog closes, its text is copied to the matching
        /// products in lProdukty so the grid reflects the edit.
        /// </summary>
        private void edytujOpisProduktuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridViewRowInfo r = dGProdukty.SelectedRows.Cast<GridViewRowInfo>().FirstOrDefault();
            if (r != null)
            {
                int _id = 0;
                int.TryParse(r.Cells["dGIdKod"].Value.ToString(), out _id);
                w_opis ff = new w_opis(ConnStr);
                ff.Produkt = _id;
                ff.Sklep = IdUstawienia;
                ff.opis = r.Cells["dGOpis"].Value.ToString();
                ff.ShowDialog();

                foreach (ProductViewModel pv in lProdukty.Where(pv => pv.Id == _id))
                {
                    pv.Opis = ff.opis;
                }
            }
        }

        /// <summary>
        /// Same flow as the other edit handler, but with the w_opis_telerik editor, which also
        /// receives the product name.
        /// </summary>
        private void edytujOpisProduktualternatywnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridViewRowInfo r = dGProdukty.SelectedRows.Cast<GridViewRowInfo>().FirstOrDefault();
            if (r != null)
            {
                int _id = 0;
                int.TryParse(r.Cells["dGIdKod"].Value.ToString(), out _id);
                w_opis_telerik ff = new w_opis_telerik(ConnStr);
                ff.Produkt = _id;
                ff.Sklep = IdUstawienia;
                ff.opis = r.Cells["dGOpis"].Value.ToString();
                ff.NazwaProduktu = r.Cells["dGNazwa"].Value.ToString();
                ff.ShowDialog();

                foreach (ProductViewModel pv in lProdukty.Where(pv => pv.Id == _id))
                {
                    pv.Opis = ff.opis;
                }
            }
        }

        /// <summary>
        /// Shows the column-order dialog seeded from the stored order, then saves whatever the
        /// dialog left in dataSource, whichever button closed it.
        /// </summary>
        private void listaKolumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            f_Order f = new f_Order();
            f.dataSource = LoadTableOrder(dGProdukty.Name, dGProdukty.Columns);
            f.ShowDialog();
            SaveTableOrder(dGProdukty.Name, f.dataSource, dGProdukty.Columns);
        }

        /// <summary>
        /// Starts a description export of all products (typImportu 2). The IsBusy check prevents
        /// changing typImportu and plikImportu while a run is still using them.
        /// </summary>
        private void opisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bWimport.IsBusy)
                return;
            typImportu = 2;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Plik excel (*.xlsx)|*.xlsx";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {               
                errMsg = string.Empty;
                plikImportu = saveFileDialog1.FileName;               
                bWimport.RunWorkerAsync();             
            }
        }

        /// <summary>
        /// Starts a stock export with typImportu 3, which passes dostepne true to SaveStany.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bWimport.IsBusy)
                return;
            typImportu = 3;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Plik excel (*.xlsx)|*.xlsx";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                errMsg = string.Empty;
                plikImportu = saveFileDialog1.FileName;
                bWimport.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Starts a stock export with typImportu 4, which passes dostepne false to SaveStany.
        /// </summary>
        private void eksportNaZamówienieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bWimport.IsBusy)
                return;
            typImportu = 4;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Plik excel (*.xlsx)|*.xlsx";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                errMsg = string.Empty;
                plikImportu = saveFileDialog1.FileName;
                bWimport.RunWorkerAsync();
            }
        }

        private void bWload_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Passes true to the marking worker, which sets Eksport on the selected rows; a second
        /// click while it runs only shows a message.
        /// </summary>
        private void zaznaczEksportWybranychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bwZaznaczRekordy.IsBusy)
            {
                radWaitingBar1.Text = "Zaznaczanie rekordów";
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                bwZaznaczRekordy.RunWorkerAsync(true);
            }
            else
                MessageBox.Show(this, "Zaznaczanie zostało uruchomione już wcześniej.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
        }

        /// <summary>
        /// Passes false to the marking worker, which clears Eksport on the selected rows.
        /// </summary>
        private void odznaczEksportWybranychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bwZaznaczRekordy.IsBusy)
            {
                radWaitingBar1.Text = "Zaznaczanie rekordów";
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                bwZaznaczRekordy.RunWorkerAsync(false);
            }
            else
                MessageBox.Show(this, "Zaznaczanie już zostało uruchomione już wcześniej", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Converts the boolean argument into the Eksport value and a progress label, then applies
        /// it to each selected grid row. Rows are matched to lProdukty by the dGIdKod cell, which
        /// is unboxed directly as int here, unlike the edit handlers that parse its text.
        /// </summary>
        private void bwZaznaczRekordy_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int ile = 0;
            bool? b = null;
            string txt1 = string.Empty;

            GridViewSelectedRowsCollection zaznaczonerekordy = dGProdukty.SelectedRows;
            int ilu = zaznaczonerekordy.Count();

            if ((bool)e.Argument)
            {
                //Zaznaczenie rekordów
                b = true;
                txt1 = "Zaznaczienie rekordu";
            }
            else
            if (!(bool)e.Argument)
            {
                //Odznaczenie rekordów
                b = false;
                txt1 = "Odznaczenie rekordu";
            }

            if (b != null)
            {
                foreach (GridViewRowInfo rr in zaznaczonerekordy)
                {
                    var p = new { id = (int)rr.Cells["dGIdKod"].Value };
                    lProdukty.FirstOrDefault(rpv => rpv.Id == p.id).Eksport = (bool)b;
                    // Progress is reported before ile is incremented, so the first report reads
                    // 0/n and the last reads n-1/n.
                    bwZaznaczRekordy.ReportProgress(ile, $"{txt1} {ile}/{ilu}");
                    ile++;
                }                
            }
        }

        private void bwZaznaczRekordy_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Refreshes the grid so the new Eksport values appear, then hides the waiting bar started
        /// by the marking handlers.
        /// </summary>
        private void bwZaznaczRekordy_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            dGProdukty.MasterTemplate.Refresh();
            radWaitingBar1.Text = string.Empty;
            radWaitingBar1.StopWaiting();
        }

        #endregion
    }
}

#pragma warning restore 1591
