/*
 * Shows the results of a product export as a filterable, colour-coded grid. The caller fills Items
 * and the header properties before the form loads. On Load, styling, grid columns, header counters
 * and the first filter run in that order. On Shown, the Informacja and Status columns are widened
 * from measured text, and the window grows by the same amount. The status buttons and the search
 * box both rebuild _filteredItems from Items and rebind the grid. Row and cell formatting pick
 * colours from each row's StatusTekst, and Ctrl+C copies the current cell's value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace wapro2sklep.Formatki.Wapro
{
    public class w_produkty_raport : RadForm
    {
        /// <summary>
        /// One product's export outcome, bound to the grid by property name, so renaming a property
        /// breaks its column.
        /// </summary>
        public class RaportItem
        {
            public string Symbol { get; set; }
            public string Nazwa { get; set; }
            /// <summary>
            /// StatusTekst shows any code other than 1 or 2 as "Pominięto", but the counters and
            /// the filter compare exact codes. For example, code 0 displays as skipped, yet it is
            /// not counted in pom and is hidden by filter 3.
            /// </summary>
            public int StatusKod { get; set; }   // 1=OK, 2=Błąd, 3=Pominięto
            public string Informacja { get; set; }
            public string IdSklepu { get; set; }
            public string Czas { get; set; }

            /// <summary>
            /// Row and cell formatting compare against these exact strings, so changing a text here
            /// removes that status's colouring.
            /// </summary>
            public string StatusTekst
            {
                get
                {
                    if (StatusKod == 1) return "OK";
                    if (StatusKod == 2) return "Błąd";
                    return "Pominięto";
                }
            }
        }

        /// <summary>
        /// Read for the counters only once, in Load; the filters reread it on every change. Set it
        /// before the form is shown.
        /// </summary>
        public List<RaportItem> Items { get; set; } = new List<RaportItem>();
        public string NazwaSklep { get; set; } = string.Empty;
        /// <summary>
        /// Shown in the footer and cut to 48 characters. It must not be null, because
        /// AktualizujStopke reads its Length.
        /// </summary>
        public string Paczka { get; set; } = string.Empty;
        public DateTime DataEksportu { get; set; } = DateTime.Now;
        /// <summary>
        /// Zero or negative hides the duration part of the header line.
        /// </summary>
        public TimeSpan CzasTrwania { get; set; } = TimeSpan.Zero;

        /// <summary>
        /// The list currently bound to the grid. Each filter pass replaces it with a new list
        /// instead of changing it in place.
        /// </summary>
        private List<RaportItem> _filteredItems = new List<RaportItem>();
        /// <summary>
        /// Values match StatusKod, so the filter can compare them directly; 0 means no status
        /// filter.
        /// </summary>
        private int _aktywnyFiltr = 0; // 0=Wszystkie, 1=OK, 2=Błąd, 3=Pominięto

        private static readonly Color ColHeaderBg = Color.FromArgb(24, 24, 37);
        private static readonly Color ColFilterBg = Color.FromArgb(248, 248, 251);
        private static readonly Color ColFooterBg = Color.FromArgb(248, 248, 251);
        private static readonly Color ColRowOk = Color.FromArgb(243, 255, 246);
        private static readonly Color ColRowBlad = Color.FromArgb(255, 244, 244);
        private static readonly Color ColRowPom = Color.FromArgb(255, 252, 235);
        private static readonly Color ColAccentOk = Color.FromArgb(22, 160, 58);
        private static readonly Color ColAccentBlad = Color.FromArgb(220, 38, 38);
        private static readonly Color ColAccentPom = Color.FromArgb(180, 100, 0);
        private static readonly Color ColBadgeOkBg = Color.FromArgb(220, 252, 231);
        private static readonly Color ColBadgeOkFg = Color.FromArgb(14, 120, 46);
        private static readonly Color ColBadgeBladFg = Color.FromArgb(185, 28, 28);
        private static readonly Color ColBadgePomFg = Color.FromArgb(146, 80, 10);

        private System.ComponentModel.IContainer components;
        private RadPanel pnlHeader;
        private RadLabel lblTytul;
        private RadLabel lblMeta;
        private FlowLayoutPanel pnlPills;
        private System.Windows.Forms.Label lblPilOk;
        private System.Windows.Forms.Label lblPilBlad;
        private System.Windows.Forms.Label lblPilPom;
        private RadPanel pnlFilters;
        private RadButton btnWszystkie;
        private RadButton btnOK;
        private RadButton btnBledy;
        private RadButton btnPominiete;
        private RadTextBox txtSearch;
        private RadGridView dgvRaport;
        private RadPanel pnlFooter;
        private RadLabel lblFooter;
        private RadButton btnZamknij;

        public w_produkty_raport()
        {
            InitializeComponent();
        }

        // =====================================================================
        //  Load / Shown
        // =====================================================================

        private void s_produkty_raport_Load(object sender, EventArgs e)
        {
            // UstawGrid defines the columns and attaches the formatting handlers before
            // ZastosujFiltr binds the first data. OdswiezNaglowek runs before the filter, so the
            // footer first shows 0 shown items, then ZastosujFiltr corrects it.
            UstawWyglad();
            UstawGrid();
            OdswiezNaglowek();
            ZastosujFiltr();
        }

        private void s_produkty_raport_Shown(object sender, EventArgs e)
        {
            // Both use CreateGraphics and measure with the grid font, so they run once the form is
            // shown. Each adds its own growth to the form width, so the two increases add up.
            DopasujKolumneInformacja();
            DopasujKolumneStatus();
        }

        // =====================================================================
        //  Wygląd kontrolek
        // =====================================================================

        private void UstawWyglad()
        {
            StylizujPanel(pnlHeader, ColHeaderBg);
            pnlHeader.PanelElement.PanelBorder.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            lblTytul.LabelElement.ForeColor = Color.White;
            lblMeta.LabelElement.ForeColor = Color.FromArgb(170, 170, 190);

            StylizujPanel(pnlFilters, ColFilterBg);
            pnlFilters.PanelElement.PanelBorder.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

            // A single shape instance is shared by the four filter buttons. cornerX maps each
            // button's index to its filter code 0–3.
            var theme6 = new RoundRectShape(6);
            var cornerX = new int[] { 0, 1, 2, 3 };
            RadButton[] filterBtns = new[] { btnWszystkie, btnOK, btnBledy, btnPominiete };
            for (int i = 0; i < filterBtns.Length; i++)
            {
                filterBtns[i].ButtonElement.Shape = theme6;
                StylizujPrzyciskFiltru(filterBtns[i], cornerX[i], aktywny: false);
            }
            // The loop drew every button as inactive; the Wszystkie button is then redrawn as
            // active to match the starting _aktywnyFiltr of 0.
            StylizujPrzyciskFiltru(btnWszystkie, 0, aktywny: true);

            StylizujPanel(pnlFooter, ColFooterBg);
            pnlFooter.PanelElement.PanelBorder.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            StylizujPrzyciskGlowny(btnZamknij, ColHeaderBg, Color.White, new RoundRectShape(6));
        }

        /// <summary>
        /// Sets the control colour and both fill colours, with a solid one-colour gradient, so the
        /// panel renders as a single flat colour.
        /// </summary>
        private static void StylizujPanel(RadPanel pnl, Color bg)
        {
            pnl.BackColor = bg;
            pnl.PanelElement.PanelFill.BackColor = bg;
            pnl.PanelElement.PanelFill.BackColor2 = bg;
            pnl.PanelElement.PanelFill.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            pnl.PanelElement.PanelFill.NumberOfColors = 1;
        }

        /// <summary>
        /// typ 1, 2 and 3 select the green, red and amber palettes; any other value gets the
        /// neutral one. Coloured buttons show the active state with a darker border of width 2
        /// instead of 1, while the neutral button inverts to a dark fill with white text.
        /// </summary>
        private static void StylizujPrzyciskFiltru(RadButton btn, int typ, bool aktywny)
        {
            var fill = btn.ButtonElement.ButtonFillElement;
            var border = btn.ButtonElement.BorderElement;
            fill.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            fill.NumberOfColors = 1;

            switch (typ)
            {
                case 1:
                    fill.BackColor = fill.BackColor2 = ColBadgeOkBg;
                    border.ForeColor = aktywny ? ColBadgeOkFg : Color.FromArgb(160, 220, 170);
                    border.Width = aktywny ? 2 : 1;
                    btn.ButtonElement.ForeColor = ColBadgeOkFg;
                    break;
                case 2:
                    fill.BackColor = fill.BackColor2 = Color.FromArgb(255, 235, 235);
                    border.ForeColor = aktywny ? ColBadgeBladFg : Color.FromArgb(240, 180, 180);
                    border.Width = aktywny ? 2 : 1;
                    btn.ButtonElement.ForeColor = ColBadgeBladFg;
                    break;
                case 3:
                    fill.BackColor = fill.BackColor2 = ColRowPom;
                    border.ForeColor = aktywny ? ColBadgePomFg : Color.FromArgb(220, 200, 140);
                    border.Width = aktywny ? 2 : 1;
                    btn.ButtonElement.ForeColor = ColBadgePomFg;
                    break;
                default:
                    fill.BackColor = fill.BackColor2 = aktywny ? ColHeaderBg : Color.White;
                    border.ForeColor = aktywny ? ColHeaderBg : Color.FromArgb(200, 200, 215);
                    border.Width = 1;
                    btn.ButtonElement.ForeColor = aktywny ? Color.White : Color.FromArgb(55, 55, 70);
                    break;
            }
        }

        /// <summary>
        /// Gives a button a flat background, a border of the same colour, and the given text colour
        /// and shape.
        /// </summary>
        private static void StylizujPrzyciskGlowny(RadButton btn, Color bg, Color fg, RoundRectShape shape)
        {
            btn.ButtonElement.Shape = shape;
            var fill = btn.ButtonElement.ButtonFillElement;
            var border = btn.ButtonElement.BorderElement;
            fill.BackColor = bg;
            fill.BackColor2 = bg;
            fill.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            fill.NumberOfColors = 1;
            border.ForeColor = bg;
            btn.ButtonElement.ForeColor = fg;
        }

        // =====================================================================
        //  Konfiguracja Grid
        // =====================================================================

        private void UstawGrid()
        {
            // The grid is display-only. With Fill mode, the Width values below act as relative
            // sizes scaled to the grid width; MinWidth stays a hard floor.
            dgvRaport.MasterTemplate.AllowAddNewRow = false;
            dgvRaport.MasterTemplate.AllowEditRow = false;
            dgvRaport.MasterTemplate.AllowDeleteRow = false;
            dgvRaport.MasterTemplate.EnableGrouping = false;
            dgvRaport.MasterTemplate.EnableFiltering = false;
            dgvRaport.ReadOnly = true;
            dgvRaport.AutoSizeRows = true;
            dgvRaport.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

            dgvRaport.MasterTemplate.Columns.Clear();

            // Each column name equals a RaportItem property, so the BindingSource fills them by
            // name. The formatting handlers and the Shown resizing also find columns by these
            // names.
            dgvRaport.MasterTemplate.Columns.AddRange(new GridViewDataColumn[]
            {
                new GridViewTextBoxColumn("Symbol")      { HeaderText = "Symbol",      Width = 120, MinWidth = 80  },
                new GridViewTextBoxColumn("Nazwa")        { HeaderText = "Nazwa",        Width = 320, MinWidth = 100 },
                new GridViewTextBoxColumn("StatusTekst")  { HeaderText = "Status",       Width = 120, MinWidth = 90  },
                new GridViewTextBoxColumn("Informacja")   { HeaderText = "Informacja",   Width = 220, MinWidth = 120 },
                new GridViewTextBoxColumn("IdSklepu")     { HeaderText = "ID Sklepu",    Width = 80,  MinWidth = 60  },
                new GridViewTextBoxColumn("Czas")         { HeaderText = "Czas",         Width = 70,  MinWidth = 60  }
            });

            // Handlers are attached here rather than in InitializeComponent. A second call to
            // UstawGrid would attach them twice.
            dgvRaport.RowFormatting += DgvRaport_RowFormatting;
            dgvRaport.CellFormatting += DgvRaport_CellFormatting;
            dgvRaport.KeyDown += DgvRaport_KeyDown;
        }

        // =====================================================================
        //  Formatowanie wierszy
        // =====================================================================

        private void DgvRaport_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            // Non-data rows, such as the header, get no fill.
            if (!(e.RowElement.RowInfo is GridViewDataRowInfo row))
            { e.RowElement.DrawFill = false; return; }

            string status = row.Cells["StatusTekst"]?.Value?.ToString() ?? "";
            Color bg = status == "OK" ? ColRowOk : status == "Błąd" ? ColRowBlad : status == "Pominięto" ? ColRowPom : Color.Empty;
            // Telerik reuses row elements while scrolling, so the fill and colour are reset
            // explicitly. Otherwise a recycled element would keep the previous row's background.
            if (bg == Color.Empty) { e.RowElement.DrawFill = false; e.RowElement.BackColor = Color.Empty; return; }

            e.RowElement.DrawFill = true;
            e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            e.RowElement.BackColor = bg;
        }

        private void DgvRaport_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Status is read from the row's StatusTekst cell, so every column can colour itself by
            // the row's outcome.
            if (!(e.Row is GridViewDataRowInfo row)) return;
            string status = row.Cells["StatusTekst"]?.Value?.ToString() ?? "";

            // Only OK gets a filled badge background; Błąd and Pominięto get coloured text. Every
            // branch sets the fill and colours, because cell elements are reused like rows.
            if (e.Column.Name == "StatusTekst")
            {
                if (status == "OK") { e.CellElement.DrawFill = true; e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid; e.CellElement.BackColor = ColBadgeOkBg; e.CellElement.ForeColor = ColBadgeOkFg; }
                else if (status == "Błąd") { e.CellElement.DrawFill = false; e.CellElement.BackColor = Color.Empty; e.CellElement.ForeColor = ColBadgeBladFg; }
                else if (status == "Pominięto") { e.CellElement.DrawFill = false; e.CellElement.BackColor = Color.Empty; e.CellElement.ForeColor = ColBadgePomFg; }
                else { e.CellElement.DrawFill = false; e.CellElement.BackColor = Color.Empty; e.CellElement.ForeColor = Color.Empty; }
            }
            else if (e.Column.Name == "IdSklepu" && status == "Pominięto")
            {
                // Only the displayed text changes; the bound IdSklepu value stays as it is.
                e.CellElement.Text = "—";
                e.CellElement.TextAlignment = ContentAlignment.MiddleCenter;
                e.CellElement.ForeColor = Color.FromArgb(180, 180, 190);
            }
            else if (e.Column.Name == "Informacja")
            {
                // Only the text before the first '.' is shown: "Brak ceny. Sprawdź cennik"
                // displays as "Brak ceny". A value that starts with a dot (dot == 0) is shown in
                // full, and an empty value shows a grey dash. DopasujKolumneInformacja applies the
                // same cut, so the measured width matches the displayed text.
                string info = row.Cells["Informacja"]?.Value?.ToString() ?? "";
                if (string.IsNullOrEmpty(info)) { e.CellElement.Text = "—"; e.CellElement.TextAlignment = ContentAlignment.MiddleCenter; e.CellElement.ForeColor = Color.FromArgb(180, 180, 190); }
                else { int dot = info.IndexOf('.'); e.CellElement.Text = dot > 0 ? info.Substring(0, dot) : info; e.CellElement.TextAlignment = ContentAlignment.MiddleLeft; e.CellElement.ForeColor = status == "Błąd" ? ColBadgeBladFg : status == "Pominięto" ? ColBadgePomFg : Color.Empty; }
            }
        }

        // =====================================================================
        //  Nagłówek / licznikł
        // =====================================================================

        private void OdswiezNaglowek()
        {
            // Counts use exact codes, so any code outside 1–3 is included only in the total
            // Items.Count.
            int ok = Items.Count(x => x.StatusKod == 1);
            int bledy = Items.Count(x => x.StatusKod == 2);
            int pom = Items.Count(x => x.StatusKod == 3);

            lblTytul.Text = "Raport eksportu produktów";
            // Shows whole minutes plus the seconds component: 125.7 s becomes "2 min 5 s".
            string czasTekst = CzasTrwania.TotalSeconds > 0 ? $"{(int)CzasTrwania.TotalMinutes} min {CzasTrwania.Seconds} s" : string.Empty;
            // Sample result: "Sklep  |  05.03.2024 14:30  |  2 min 5 s  |  Produktów: 40". The
            // duration segment and its separator are left out when czasTekst is empty.
            lblMeta.Text = $"{NazwaSklep}  |  {DataEksportu:dd.MM.yyyy HH:mm}{(czasTekst.Length > 0 ? "  |  " + czasTekst : string.Empty)}  |  Produktów: {Items.Count}";
            lblPilOk.Text = $"{ok}  OK";
            lblPilBlad.Text = $"{bledy}  Błąd";
            lblPilPom.Text = $"{pom}  Pominięto";
            lblPilOk.BackColor = ColAccentOk;
            lblPilBlad.BackColor = ColAccentBlad;
            lblPilPom.BackColor = ColAccentPom;

            // The filter buttons carry the same counts as the pills, computed from Items and not
            // from the current filter.
            btnWszystkie.Text = $"Wszystkie  {Items.Count}";
            btnOK.Text = $"OK  {ok}";
            btnBledy.Text = $"Błędy  {bledy}";
            btnPominiete.Text = $"Pominięto  {pom}";

            AktualizujStopke();
        }

        private void AktualizujStopke()
        {
            // A 60-character Paczka becomes its first 48 characters followed by "…".
            string paczkaSkrocona = Paczka.Length > 48 ? Paczka.Substring(0, 48) + "…" : Paczka;
            lblFooter.Text = $"Wyświetlono: {_filteredItems.Count} z {Items.Count}  |  {paczkaSkrocona}";
        }

        // =====================================================================
        //  Filtrowanie
        // =====================================================================

        private void ZastosujFiltr()
        {
            // Both the search term and the compared values are lowercased with the invariant
            // culture, which makes the match case-insensitive. Surrounding spaces in the box are
            // ignored.
            string szukaj = txtSearch.Text.Trim().ToLowerInvariant();

            // The status filter and the text search must both match. A null Symbol or Nazwa counts
            // as empty, and an empty search matches every item.
            _filteredItems = Items.Where(x => _aktywnyFiltr == 0 || x.StatusKod == _aktywnyFiltr)
                                   .Where(x => string.IsNullOrEmpty(szukaj) ||
                                               (x.Symbol ?? "").ToLowerInvariant().Contains(szukaj) ||
                                               (x.Nazwa ?? "").ToLowerInvariant().Contains(szukaj))
                                   .ToList();

            // The old binding is removed before a new BindingSource wraps the freshly built list.
            dgvRaport.DataSource = null;
            dgvRaport.DataSource = new System.Windows.Forms.BindingSource { DataSource = _filteredItems };
            AktualizujStopke();
        }

        /// <summary>
        /// Redraws all four buttons so that the one matching filtr looks active, then reapplies the
        /// filter with the current search text.
        /// </summary>
        private void UstawAktywnyFiltr(int filtr)
        {
            _aktywnyFiltr = filtr;
            StylizujPrzyciskFiltru(btnWszystkie, 0, filtr == 0);
            StylizujPrzyciskFiltru(btnOK, 1, filtr == 1);
            StylizujPrzyciskFiltru(btnBledy, 2, filtr == 2);
            StylizujPrzyciskFiltru(btnPominiete, 3, filtr == 3);
            ZastosujFiltr();
        }
        // Dopasuj szerokość kolumny StatusTekst (kolumna Status)
        private void DopasujKolumneStatus()
        {
            // The column is sized to the widest of the three possible status texts, measured in
            // the grid's font.
            var col = dgvRaport.MasterTemplate.Columns["StatusTekst"] as GridViewTextBoxColumn;
            if (col == null) return;

            Font font = dgvRaport.Font ?? SystemFonts.DefaultFont;

            string[] items = { "OK", "Błąd", "Pominięto" };
            int padding = 40;
            int maxWidth = 0;

            // CreateGraphics needs the window handle, which is why this runs from the Shown
            // handler.
            using (Graphics g = CreateGraphics())
            {
                foreach (string item in items)
                {
                    int textWidth = (int)Math.Ceiling(g.MeasureString(item, font).Width);
                    if (textWidth > maxWidth)
                        maxWidth = textWidth;
                }
            }

            // The 40 padding plus 10 leaves room around the badge text. If the widest text is 55
            // px, 105 ≤ 120 and nothing changes. If it is 90 px, the column becomes 140 and the
            // form grows by 20.
            int newWidth = maxWidth + padding + 10;
            // This is the width set in UstawGrid, not the column's current width, so the two must
            // be kept equal.
            int curWidth = 120;

            if (newWidth <= curWidth)
                return;

            int growth = newWidth - curWidth;

            col.MinWidth = newWidth;
            col.Width = newWidth;

            this.Width += growth;
        }

        private void DopasujKolumneInformacja()
        {
            var col = dgvRaport.MasterTemplate.Columns["Informacja"] as GridViewTextBoxColumn;
            // Every Items entry is measured, not just the filtered ones, so the width holds when
            // the filter changes.
            if (col == null || Items.Count == 0) return;

            Font font = dgvRaport.Font ?? SystemFonts.DefaultFont;
            int maxWidth = 0;

            using (Graphics g = CreateGraphics())
            {
                foreach (var item in Items)
                {
                    string wartosc = item.Informacja ?? "";
                    int dot = wartosc.IndexOf('.');
                    string pierwsza = dot > 0 ? wartosc.Substring(0, dot) : wartosc;
                    // Items whose shown text is empty display a dash, so they are skipped. If
                    // every item is empty, maxWidth stays 0 and the method returns.
                    if (string.IsNullOrEmpty(pierwsza)) continue;

                    int textWidth = (int)Math.Ceiling(g.MeasureString(pierwsza, font).Width);
                    if (textWidth > maxWidth) maxWidth = textWidth;
                }
            }

            if (maxWidth == 0) return;

            // Adds 60 px of margin and compares the result with the 220 set in UstawGrid. For
            // example, 200 px of text becomes 260, widening the column and the form by 40.
            int newWidth = maxWidth + 60;
            int curWidth = 220;
            if (newWidth <= curWidth) return;

            int growth = newWidth - curWidth;
            col.MinWidth = newWidth;
            col.Width = newWidth;
            this.Width += growth;
        }

        // =====================================================================
        //  Zdarzenia
        // =====================================================================

        private void btnWszystkie_Click(object sender, EventArgs e) => UstawAktywnyFiltr(0);
        /// <summary>
        /// Each button passes the StatusKod value it filters by.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) => UstawAktywnyFiltr(1);
        private void btnBledy_Click(object sender, EventArgs e) => UstawAktywnyFiltr(2);
        private void btnPominiete_Click(object sender, EventArgs e) => UstawAktywnyFiltr(3);

        private void DgvRaport_KeyDown(object sender, KeyEventArgs e)
        {
            // Copies the bound value, not the formatted text. A shortened Informacja cell copies
            // the full message, and a dash cell copies the underlying ID.
            if (e.Control && e.KeyCode == Keys.C && dgvRaport.CurrentCell != null)
            {
                object value = dgvRaport.CurrentCell.Value;
                string tekst = value != null ? value.ToString() : string.Empty;
                if (tekst.Length > 0)
                    Clipboard.SetText(tekst);
                else
                    Clipboard.Clear();
                // Marks the key as handled so the grid does not process Ctrl+C on its own as well.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every keystroke rebuilds and rebinds the filtered list.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e) => ZastosujFiltr();

        private void btnZamknij_Click(object sender, EventArgs e) => Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added to Controls before the docked panels, so WinForms docks the panels
        /// first and the grid fills what remains. The pills, search box and close button are
        /// anchored right, so they follow the right edge when Shown widens the form.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHeader = new RadPanel();
            lblTytul = new RadLabel();
            lblMeta = new RadLabel();
            pnlPills = new FlowLayoutPanel();
            lblPilOk = new System.Windows.Forms.Label();
            lblPilBlad = new System.Windows.Forms.Label();
            lblPilPom = new System.Windows.Forms.Label();
            pnlFilters = new RadPanel();
            btnWszystkie = new RadButton();
            btnOK = new RadButton();
            btnBledy = new RadButton();
            btnPominiete = new RadButton();
            txtSearch = new RadTextBox();
            dgvRaport = new RadGridView();
            pnlFooter = new RadPanel();
            lblFooter = new RadLabel();
            btnZamknij = new RadButton();
            ((System.ComponentModel.ISupportInitialize)pnlHeader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlFilters).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvRaport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlFooter).BeginInit();
            SuspendLayout();

            // pnlHeader
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Height = 72;
            pnlHeader.Controls.Add(pnlPills);
            pnlHeader.Controls.Add(lblMeta);
            pnlHeader.Controls.Add(lblTytul);

            // lblTytul
            lblTytul.Text = "Raport eksportu produktów";
            lblTytul.Font = new Font("Segoe UI", 14f, FontStyle.Bold);
            lblTytul.Location = new Point(16, 8);
            lblTytul.AutoSize = true;

            // lblMeta
            lblMeta.Text = "";
            lblMeta.Font = new Font("Segoe UI", 8.5f);
            lblMeta.Location = new Point(16, 38);
            lblMeta.AutoSize = true;

            // pnlPills
            pnlPills.AutoSize = true;
            pnlPills.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlPills.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlPills.Location = new Point(560, 22);
            pnlPills.FlowDirection = FlowDirection.LeftToRight;
            pnlPills.BackColor = Color.Transparent;
            pnlPills.WrapContents = false;
            pnlPills.Padding = new System.Windows.Forms.Padding(0);
            pnlPills.Controls.Add(lblPilOk);
            pnlPills.Controls.Add(lblPilBlad);
            pnlPills.Controls.Add(lblPilPom);
            SetupPill(lblPilOk, "OK", Color.FromArgb(22, 160, 58));
            SetupPill(lblPilBlad, "Błąd", Color.FromArgb(220, 38, 38));
            SetupPill(lblPilPom, "Pominięto", Color.FromArgb(180, 100, 0));

            // pnlFilters
            pnlFilters.Dock = DockStyle.Top;
            pnlFilters.Height = 46;
            pnlFilters.Controls.Add(txtSearch);
            pnlFilters.Controls.Add(btnPominiete);
            pnlFilters.Controls.Add(btnBledy);
            pnlFilters.Controls.Add(btnOK);
            pnlFilters.Controls.Add(btnWszystkie);
            SetupFilterBtn(btnWszystkie, "Wszystkie", 10);
            SetupFilterBtn(btnOK, "OK", 120);
            SetupFilterBtn(btnBledy, "Błędy", 228);
            SetupFilterBtn(btnPominiete, "Pominięto", 336);
            btnWszystkie.Click += btnWszystkie_Click;
            btnOK.Click += btnOK_Click;
            btnBledy.Click += btnBledy_Click;
            btnPominiete.Click += btnPominiete_Click;

            // txtSearch
            txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtSearch.Size = new Size(210, 26);
            txtSearch.Location = new Point(648, 10);
            txtSearch.NullText = "Szukaj (symbol, nazwa)...";
            txtSearch.TextChanged += txtSearch_TextChanged;

            // dgvRaport
            dgvRaport.Dock = DockStyle.Fill;
            dgvRaport.ThemeName = "Windows11";

            // pnlFooter
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Height = 44;
            pnlFooter.Controls.Add(btnZamknij);
            pnlFooter.Controls.Add(lblFooter);

            // lblFooter
            lblFooter.Text = "";
            lblFooter.Font = new Font("Segoe UI", 8.5f);
            lblFooter.ForeColor = Color.FromArgb(120, 120, 140);
            lblFooter.Location = new Point(12, 14);
            lblFooter.AutoSize = true;

            // btnZamknij
            btnZamknij.Text = "Zamknij";
            btnZamknij.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnZamknij.Size = new Size(88, 30);
            btnZamknij.Location = new Point(778, 7);
            btnZamknij.Click += btnZamknij_Click;

            // w_produkty_raport
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(880, 560);
            MinimumSize = new Size(720, 420);
            Text = "Raport eksportu";
            ThemeName = "Windows11";
            StartPosition = FormStartPosition.CenterParent;
            Load += s_produkty_raport_Load;
            Shown += s_produkty_raport_Shown;
            Controls.Add(dgvRaport);
            Controls.Add(pnlFilters);
            Controls.Add(pnlHeader);
            Controls.Add(pnlFooter);
            ((System.ComponentModel.ISupportInitialize)pnlHeader).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlFilters).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvRaport).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlFooter).EndInit();
            ResumeLayout(false);
        }

        // =====================================================================
        //  Helpers: pill label, filter button
        // =====================================================================

        private static void SetupPill(System.Windows.Forms.Label lbl, string text, Color bg)
        {
            // The surrounding spaces widen the coloured area. OdswiezNaglowek later replaces both
            // the text and the background with the counts.
            lbl.Text = "  " + text + "  ";
            lbl.AutoSize = true;
            lbl.BackColor = bg;
            lbl.ForeColor = Color.White;
            lbl.Font = new Font("Segoe UI", 8.5f, FontStyle.Bold);
            lbl.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            lbl.Padding = new System.Windows.Forms.Padding(2, 4, 2, 4);
        }

        private static void SetupFilterBtn(RadButton btn, string text, int x)
        {
            btn.Text = text;
            // Buttons are 104 px wide and placed at x = 10, 120, 228 and 336, leaving small gaps
            // between them.
            btn.Size = new Size(104, 28);
            btn.Location = new Point(x, 9);
            btn.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
        }
    }
}
