/*
 * Shows the lines of one order in the upper grid and, when a line is clicked, that line's
 * attributes in the lower grid. Load starts a background worker that runs Zaladuj, which copies
 * the order lines into lProdukty and flattens every line's set products into lZestawy. The
 * completion handler then runs on the UI thread: it binds the grid, hides columns that hold no
 * data, sizes columns to their text and, if any set products exist, adds a child template joined
 * on Symbol. Order must be assigned before the form loads, because both the worker and the
 * completion handler dereference it.
 */
using System.Collections.Generic;
using System.Linq;
using bralaVik.web;
using Telerik.WinControls.UI;

namespace ixraLio.formatki
{
    public partial class sklep_zamowienia_produkty : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Read on the worker thread for its Linie and on the UI thread for Numer and Id in the
        /// title, so it has to be set before Show.
        /// </summary>
        public dok Order { get; set; }

        /// <summary>
        /// Zaladuj replaces lProdukty wholesale. lZestawy is only ever appended to and never
        /// cleared.
        /// </summary>
        private List<dok_line> lProdukty = new List<dok_line>();
        private List<ZestawProdukt> lZestawy = new List<ZestawProdukt>();

        public sklep_zamowienia_produkty()
        {
            InitializeComponent();
        }

        private void sklep_zamowienia_produkty_Load(object sender, System.EventArgs e)
        {
            // A form's Load fires once, so the worker starts once. RunWorkerAsync would throw if
            // the worker were already busy.
            bWload.RunWorkerAsync();
        }

        private void bWload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so it only fills the two lists. All control access
            // waits for RunWorkerCompleted.
            Zaladuj();
        }

        private void bWload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Safe to bind here because RunWorkerCompleted is raised back on the UI thread that
            // started the worker.
            dGListaProduktow.DataSource = lProdukty;
            dGListaProduktow.BestFitColumns();

            // Each listed column stays visible only if at least one line carries a meaningful
            // value: a non-empty string, a price above zero, a Rabat other than empty or "0", a
            // true flag, or a non-null Origin. For example, if every line has CenaZakupu 0, that
            // column is hidden. Columns not listed keep their designer visibility.
            foreach (GridViewDataColumn c in dGListaProduktow.Columns)
            {
                switch (c.Name)
                {
                    case "Opis":
                        c.IsVisible = lProdukty.Where(a => !string.IsNullOrEmpty(a.Opis)).Count() > 0;
                        break;
                    case "Dystrybutor":
                        c.IsVisible = lProdukty.Where(a => !string.IsNullOrEmpty(a.Dystrybutor)).Count() > 0;
                        break;
                    case "CenaZakupu":
                        c.IsVisible = lProdukty.Where(a => a.CenaZakupu > 0).Count() > 0;
                        break;
                    case "PurchaseCurrencyCode":
                        c.IsVisible = lProdukty.Where(a => !string.IsNullOrEmpty(a.PurchaseCurrencyCode)).Count() > 0;
                        break;
                    case "Currency2":
                        c.IsVisible = lProdukty.Where(a => !string.IsNullOrEmpty(a.Currency2)).Count() > 0;
                        break;
                    case "CenaNetto2":
                        c.IsVisible = lProdukty.Where(a => a.CenaNetto2 > 0).Count() > 0;
                        break;
                    case "CenaBrutto2":
                        c.IsVisible = lProdukty.Where(a => a.CenaBrutto2 > 0).Count() > 0;
                        break;
                    case "Rabat":
                        c.IsVisible = lProdukty.Where(a => !string.IsNullOrEmpty(a.Rabat) && a.Rabat != "0").Count() > 0;
                        break;
                    case "CzyUsluga":
                        c.IsVisible = lProdukty.Where(a => a.CzyUsluga == true).Count() > 0;
                        break;
                    case "CzyUslugaJednorazowa":
                        c.IsVisible = lProdukty.Where(a => a.CzyUslugaJednorazowa).Count() > 0;
                        break;
                    case "Origin":
                        c.IsVisible = lProdukty.Where(a => a.Origin != null).Count() > 0;
                        break;
                }
            }

            // Runs last, so its measured widths replace both the designer widths and those set by
            // BestFitColumns.
            AdjustAllColumnsWidthToMaxValue(dGListaProduktow);

            // The child template is added only when at least one line has set products. Otherwise
            // rows get no expander.
            if (lZestawy.Count > 0)
            {
                GridViewTemplate gv = new GridViewTemplate();
                gv.DataSource = lZestawy;

                foreach (GridViewDataColumn c in gv.Columns)
                {
                    if (c.Name == "ParentSymbol") c.HeaderText = "Symbol rodzica";
                    else if (c.Name == "Symbol") c.HeaderText = "Symbol";
                    else if (c.Name == "VATNazwa") c.HeaderText = "VAT [%]";
                    else if (c.Name == "JM") c.HeaderText = "j.m.";
                    else if (c.Name == "EAN") c.HeaderText = "EAN";
                    else if (c.Name == "Nazwa") { c.HeaderText = "Nazwa"; c.Width = 175; }
                    else if (c.Name == "CenaNetto") { c.HeaderText = "Cena netto"; c.FormatString = "{0:N2}"; }
                    else if (c.Name == "CenaBrutto") { c.HeaderText = "Cena brutto"; c.FormatString = "{0:N2}"; }
                    else if (c.Name == "Ilosc") { c.HeaderText = "Ilość"; c.FormatString = "{0:N2}"; }
                    else { c.IsVisible = false; }
                }

                gv.ReadOnly = true;
                gv.AllowAddNewRow = false;
                gv.AllowDeleteRow = false;
                gv.AllowEditRow = false;
                gv.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

                // The join is by value: each master row shows the set products whose ParentSymbol
                // equals its Symbol. If two lines share a Symbol, each of them shows the set
                // products of both.
                GridViewRelation relation = new GridViewRelation(dGListaProduktow.MasterTemplate, gv);
                relation.ParentColumnNames.Add("Symbol");
                relation.ChildColumnNames.Add("ParentSymbol");

                dGListaProduktow.Relations.Add(relation);

                dGListaProduktow.MasterTemplate.Templates.Add(gv);
            }

            this.Text = $"Zamówienia - lista produktów do zamówienia: {Order.Numer} [{Order.Id}] [Liczba produktów: {lProdukty.Count()}]";
        }

        /// <summary>
        /// For each column, measures the ToString text of every row's cell in the grid font and
        /// sets the width to the widest result plus 20 px. For example, a widest text of 80 px
        /// gives 100. A column whose cells are all null gets 20. Header text is not measured.
        /// </summary>
        public void AdjustAllColumnsWidthToMaxValue(RadGridView gridView)
        {
            foreach (GridViewColumn column in gridView.Columns)
            {
                int maxWidth = 0;

                foreach (GridViewRowInfo row in gridView.Rows)
                {
                    if (row.Cells[column.Name]?.Value != null)
                    {
                        int cellWidth = System.Windows.Forms.TextRenderer.MeasureText(
                            row.Cells[column.Name].Value.ToString(),
                            gridView.Font
                        ).Width;

                        if (cellWidth > maxWidth)
                            maxWidth = cellWidth;
                    }
                }

                // Margines (padding)
                column.Width = maxWidth + 20;
            }
        }

        public void Zaladuj()
        {
            // Cast throws InvalidCastException if any element is not a dok_line, and that
            // exception ends the worker.
            lProdukty = Order.Linie.Cast<dok_line>().ToList();

            foreach (var p in lProdukty)
            {
                // Each set product is tagged with the Symbol of the line that contains it. This is
                // the key the child relation joins on.
                foreach (var z in p.Zestawy.Cast<Zestaw>())
                {
                    foreach (var zp in z.Produkty)
                    {
                        zp.ParentSymbol = p.Symbol;
                        lZestawy.Add(zp);
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the grid's own copy and puts only the current cell's text on the clipboard as
        /// plain text. With MultiSelect enabled, the rest of the selection is therefore not copied.
        /// </summary>
        private void dGListaProduktow_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;
            if (this.dGListaProduktow.CurrentCell?.Value != null)
            {
                try
                {
                    e.DataObject.SetData(System.Windows.Forms.DataFormats.Text, false, this.dGListaProduktow.CurrentCell.Value.ToString());
                    System.Windows.Forms.Clipboard.SetDataObject(e.DataObject);
                }
                catch (System.Exception ep) { System.Windows.Forms.MessageBox.Show("Błąd podczas kopiowania. Opis: " + ep.Message); }
            }
        }

        private void dGListaProduktow_CellClick(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // Clicks in the first column, index 0, do not load attributes.
                if (e.Column.Index > 0)
                {
                    if (e.Row.Cells["Id"].Value == null)
                        return;

                    string strIdDok = e.Row.Cells["Id"].Value.ToString();
                    if (e.Row.Cells["Symbol"].Value != null)
                    {
                        string symbol = e.Row.Cells["Symbol"].Value.ToString();
                        long idDok = 0;
                        // If parsing fails, idDok stays 0, so only lines with Id 0 would match.
                        long.TryParse(strIdDok, out idDok);

                        // Attributes are gathered from every line with that Id, and lines whose
                        // Cechy is null are skipped. The lower grid is rebound on each click.
                        var cechy = lProdukty.Where(a => a.Id == idDok).Where(a => a.Cechy != null).SelectMany(a => a.Cechy.Cast<dok_cecha>()).ToList();
                        dgvCechy.DataSource = cechy;

                        // Listed columns hide when no attribute has a value for them. Wartosc is
                        // not listed, so it keeps its designer visibility.
                        foreach (GridViewDataColumn c in dgvCechy.Columns)
                        {
                            switch (c.Name)
                            {
                                case "Symbol":
                                    c.IsVisible = cechy.Where(a => !string.IsNullOrEmpty(a.Symbol)).Count() > 0;
                                    break;
                                case "Nazwa":
                                    c.IsVisible = cechy.Where(a => !string.IsNullOrEmpty(a.Nazwa)).Count() > 0;
                                    break;
                                case "Nazwa2":
                                    c.IsVisible = cechy.Where(a => !string.IsNullOrEmpty(a.Nazwa2)).Count() > 0;
                                    break;
                                case "Wartosc2":
                                    c.IsVisible = cechy.Where(a => !string.IsNullOrEmpty(a.Wartosc2)).Count() > 0;
                                    break;
                                case "EAN":
                                    c.IsVisible = cechy.Where(a => !string.IsNullOrEmpty(a.EAN)).Count() > 0;
                                    break;
                                case "SubiektId":
                                    c.IsVisible = cechy.Where(a => !string.IsNullOrEmpty(a.SubiektId)).Count() > 0;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ea)
            {
                // Any exception while loading attributes is reported in a message box and does not
                // propagate.
                System.Windows.Forms.MessageBox.Show("Błąd podczas ładowanie atrybutów. Opis: " + ea.Message);
            }
        }
    }
}
