namespace ixraLio.ExtensionMethods
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.Localization;


    public static class GridViewExtensions
    {

        /// <summary>
        /// Wyłącza AutoSize na RadGridView (tryb None) i dopasowuje szerokości kolumn
        /// do nagłówków i zawartości komórek. Dodatkowo, gdy czyZmienicRozmiarOkna jest ustawione,
        /// w razie potrzeby rozszerza formularz (MdiParent lub standalone) w poziomie.
        /// </summary>
        public static void AutoSizeGridColumns(RadGridView grid, int defaultMinWidth = 30, bool czyZmienicRozmiarOkna = false)
        {
            // 1) Zabezpieczenia – jeśli nie ma kolumn lub wierszy, kończymy
            if (grid.Columns.Count == 0 || grid.Rows.Count == 0)
                return;

            // Jeżeli AutoSizeColumnsMode już nie jest None/Fill, nie ruszamy
            GridViewAutoSizeColumnsMode currentMode = grid.MasterTemplate.AutoSizeColumnsMode;
            // Only None or Fill go on; any other mode means sizing was set by the caller and is
            // left alone.
            if (currentMode != GridViewAutoSizeColumnsMode.None &&
                currentMode != GridViewAutoSizeColumnsMode.Fill)
            {
                return;
            }

            // 2) Ustawiamy tryb None, aby szerokości kolumn wyliczone poniżej
            //    nie były przeskalowywane do szerokości siatki.
            grid.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.None;


            // Resetting the limits first keeps the widths set below from being clamped by earlier
            // MinWidth or MaxWidth values.
            foreach (var c in grid.Columns)
            {
                c.MinWidth = defaultMinWidth;
                c.MaxWidth = int.MaxValue;
            }

            // Najpierw wypełniamy wszystkie kolumny wartościami z wierszy (nawet ukrytych)
            foreach (var c in grid.Columns)
            {
                // Mierzymy wszystkie komórki, także te w wierszach ukrytych lub filtrowanych.
                // Zakładamy, że nie ustawiamy żadnych filtrów przed pomiarem.

                if (c.IsVisible==true)
                {
                    // Rozmiar nagłówka
                    string headerText = string.IsNullOrEmpty(c.HeaderText) ? " " : c.HeaderText;
                    // The header gets a 20 px margin; a 60 px caption needs 80 px.
                    int headerW = TextRenderer.MeasureText(
                                      headerText,
                                      grid.Font,
                                      Size.Empty,
                                      TextFormatFlags.NoPadding
                                  ).Width + 20;

                    // A check box column's width depends only on its header.
                    if (c is GridViewCheckBoxColumn)
                    {
                        c.Width = Math.Max(defaultMinWidth, headerW);
                        continue;
                    }

                    // Dla pozostałych typów kolumn – liczymy maksymalną szerokość tekstu w wierszach
                    int maxContentWidth = defaultMinWidth;

                    // Combo columns are measured over their whole data source, because rows show
                    // only values already chosen.
                    if (c is GridViewComboBoxColumn combo)
                    {
                        // Sprawdź wszystkie dostępne opcje w DataSource, nie tylko juź załadowane w wierszach
                        maxContentWidth = MierzSzerokoscKolumnyCombo(combo, grid.Font, defaultMinWidth);
                    }
                    else
                    {
                        foreach (var row in grid.Rows)
                        {
                            // Nie wymagamy IsVisible – mierzymy każdy wiersz, włącznie z filtrowanymi
                            var cellInfo = row.Cells[c.Name];
                            // Null values and empty text do not count; a column with no text keeps
                            // defaultMinWidth as its content width.
                            if (cellInfo == null || cellInfo.Value == null)
                                continue;

                            string cellText = cellInfo.Value.ToString()!;
                            if (string.IsNullOrEmpty(cellText))
                                continue;

                            int txtW = TextRenderer.MeasureText(
                                           cellText,
                                           grid.Font,
                                           Size.Empty,
                                           TextFormatFlags.NoPadding
                                       ).Width;

                            if (txtW > maxContentWidth)
                                maxContentWidth = txtW;
                        }
                    }

                    // Uwzględniamy nagłówek + niewielki margines (10 px po obu stronach)
                    int neededWidth = Math.Max(defaultMinWidth, Math.Max(headerW, maxContentWidth + 20));
                    // Width is capped at 450 px: a header of 80 and content of 500 give 520, which
                    // becomes 450.
                    c.Width = Math.Min(450, neededWidth);
                }
            }

            // 3) Zaraz potem sprawdzamy, czy całkowita szerokość siatki jest większa od aktualnej szerokości formularza.
            //    Jeśli tak – rozciągamy formularz w poziomie.
            //
            //    UWAGA: Nie ruszamy AutoSizeColumnsMode, nadal jest w trybie None.
            //
            Form? frm = grid.FindForm();
            if (frm != null && czyZmienicRozmiarOkna)
            {
                // 3.1) Zliczamy łączną szerokość wszystkich widocznych kolumn
                int totalColumnsWidth = grid.Columns
                    .Cast<GridViewColumn>()
                    .Where(c => c.IsVisible)
                    .Sum(c => c.Width);

                // 3.2) Dodajemy "luz" po bokach formularza.
                int freePadding = 100;

                // 3.3) Na start zakładamy, że nowa szerokość to suma szerokości kolumn + padding
                int newWindowWidth = totalColumnsWidth + freePadding;

                // Różnica między rzeczywistą szerokością formularza a powierzchnią wewnątrz ramki
                int widthDifference = frm.Width - frm.ClientSize.Width;
                // ClientSize odpowiada wyłącznie obszarowi "klienckiemu",
                // natomiast Width uwzględnia ramki i belki tytułowe:
                // frm.Width = frm.ClientSize.Width + widthDifference (prawie zawsze)
                // Dlatego jeśli chcesz żeby całe właściwe okno miało dokładnie newWindowWidth,
                // to musisz powiększyć Width o widthDifference.
                newWindowWidth += widthDifference;

                // 3.4) Upewniamy się, że nie przekraczamy górnej granicy ekranu/MDI-parenta.
                Form? boss = frm.MdiParent ?? frm.Owner;
                // The ceiling is 100 px less than the parent's client width or the screen's
                // working area. It can be below the current width, in which case nothing is
                // resized.
                int maxAvailable = boss != null
                                      ? boss.ClientSize.Width - 100
                                      : Screen.FromControl(frm).WorkingArea.Width - 100;

                if (newWindowWidth > maxAvailable)
                {
                    newWindowWidth = maxAvailable;
                }

                // 3.5) Jeśli rzeczywiście potrzebne jest rozszerzenie, wykonujemy je:
                if (newWindowWidth > frm.Width)
                {
                    // Resizujemy **tylko w poziomie**.
                    // Zapamiętaj minimalny rozmiar
                    Size oldMin = frm.MinimumSize;

                    // Wyłącz autodopasowanie, żeby frm.Width=X zadziałało
                    // (gdy AutoSize=true, zignorowałoby frm.Width)
                    frm.AutoSize = false;
                    // MinimumSize is cleared so it cannot constrain the new width, then restored,
                    // so the form keeps its old lower limit.
                    frm.MinimumSize = Size.Empty;   // usuwamy MinimumSize

                    // Ustawiamy nową szerokość
                    frm.Width = newWindowWidth;

                    // Przywracamy MinimumSize
                    frm.MinimumSize = oldMin;
                }
            }
        }

        /// <summary>
        /// Returns the widest display text plus 24 px, at least minWidth. On an exception it
        /// returns the widest width measured up to that point.
        /// </summary>
        private static int MierzSzerokoscKolumnyCombo(GridViewComboBoxColumn col, Font font, int minWidth)
        {
            int szerokosc = minWidth;
            try
            {
                // 1. Pobierz źródło danych
                IEnumerable? items = null;

                // A BindingSource is itself enumerable; it is listed first so bound lists are
                // walked through it.
                if (col.DataSource is BindingSource bs)
                {
                    items = bs;
                }
                else if (col.DataSource is IEnumerable enm)
                {
                    items = enm;
                }

                if (items == null) return szerokosc;

                string displayMember = col.DisplayMember;

                foreach (var item in items)
                {
                    string textToMeasure = string.Empty;

                    // A DataRowView is read by column name, other items by a public property found
                    // by reflection. A missing property or a null value gives empty text, which is
                    // skipped.
                    if (item is DataRowView drv && !string.IsNullOrEmpty(displayMember))
                    {
                        textToMeasure = drv[displayMember]?.ToString() ?? string.Empty;
                    }
                    else if (!string.IsNullOrEmpty(displayMember))
                    {
                        var prop = item.GetType().GetProperty(displayMember);
                        if (prop != null)
                        {
                            var val = prop.GetValue(item, null);
                            textToMeasure = val?.ToString() ?? string.Empty;
                        }
                    }
                    else
                    {
                        textToMeasure = item?.ToString() ?? string.Empty;
                    }

                    if (!string.IsNullOrEmpty(textToMeasure))
                    {
                        int w = TextRenderer.MeasureText(
                            textToMeasure,
                            font,
                            Size.Empty,
                            TextFormatFlags.NoPadding).Width + 24;

                        if (w > szerokosc) szerokosc = w;
                    }
                }
            }
            catch
            {
                // w razie błędu zwracamy minimalną szerokość
            }
            return szerokosc;
        }
    }
}
