/*
 * Completes the settings form's load once its background worker finishes. The completion handler
 * first lays out the "other options" check boxes. It then binds combo boxes and grids to tables in
 * DSA and to the lists, restores the saved choices from uProdukty, and widens grid columns. Only
 * after that does it enable the tabs and stop the wait bar. The order matters because each
 * SelectedValue can only match an item once its combo has a data source. Two helpers sync ERP
 * statuses into status_program and check whether delivery-time rows exist for IdUstawienia. Errors
 * go to evLog, if one is set, instead of being rethrown.
 */
using bralaVik.Helpers.New;
using ixraLio;
using ixraLio.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_ustawienia : RadForm
    {
        /// <summary>
        /// Reads the ERP statuses and upserts each into status_program, keyed by statpro_Id equal
        /// to the ERP Id. The name is built as "Name (Code)", so Name "Nowe" and Code "N" give
        /// "Nowe (N)". Statuses no longer in the ERP are left in the table. If the query throws,
        /// the empty list is returned. If a save fails partway through the loop, the full list is
        /// still returned, but only the earlier rows were written.
        /// </summary>
        private List<ERPStatus> ZaladujStatusyProgramu(emow2s dc)
        {
            List<ERPStatus> ERPStatusy = new List<ERPStatus>();
            try
            {
                // The GetERPStatuses setting is a format template whose {0} receives the ERP
                // database name. If the key is missing, ToString on null throws, and a malformed
                // template makes string.Format throw; both are caught below.
                string sql = string.Format(ConfigurationManager.AppSettings["GetERPStatuses"].ToString(), Form1.GetERPDatabase());
                ERPStatusy = dc.Database.SqlQuery<ERPStatus>(sql).ToList();
                foreach (ERPStatus dr in ERPStatusy)
                {
                    // One lookup per status, so a known Id is updated in place rather than
                    // inserted a second time.
                    status_program sprogem = dc.status_program.FirstOrDefault(x => x.statpro_Id == dr.Id);
                    if (sprogem == null)
                    {
                        status_program sp = new status_program { statpro_Id = dr.Id, statpro_Nazwa = $"{dr.Name} ({dr.Code})", statpro_Symbol = dr.Code };
                        dc.SingleInsert(sp);
                    }
                    else
                    {
                        sprogem.statpro_Symbol = dr.Code;
                        sprogem.statpro_Nazwa = $"{dr.Name} ({dr.Code})";
                        dc.SingleUpdate(sprogem);
                    }
                }
            }
            catch (Exception ex)
            {
                // With no evLog the error is dropped silently and the caller just gets the list as
                // it stood.
                if (evLog != null) evLog.WriteEntry("Błąd przy ładowaniu statusów panelu " + ex.Message, EventType.Error);
            }
            return ERPStatusy;
        }

 
        /// <summary>
        /// Arranges the check boxes in gbInne alphabetically by Text, in two columns with rows 20
        /// px apart. Column one starts at left 10 and top 20. Example for a box 100 px high: the
        /// limit is 80, boxes go at tops 20, 40, 60 and 80, then top becomes 100, which is over 80.
        /// The next box therefore starts the second column at left 50 (half the width) and top 20.
        /// </summary>
        private void SortOtherOption()
        {
            // Every child of gbInne must be a RadCheckBox, or Cast throws. The caller invokes this
            // outside its try block, so such an exception would escape the load handler.
            var lista = gbInne.Controls.Cast<RadCheckBox>().ToList().OrderBy(x => x.Text);

            int left = 10;
            int top = 20;

            foreach (RadCheckBox check in lista)
            {
                var p = check as Control;

                p.Left = left;
                p.Top = top;
                p.Margin = new Padding(4, 4, 4, 4);
                // Half the box width minus 10 lets two columns sit side by side with a gap.
                p.Width = gbInne.Width / 2 - 10;
                top += 20;
                int h = gbInne.Height - 20;
                if (h < top)
                {
                    left = gbInne.Width / 2;
                    top = 20;
                }
            }


        }

        /// <summary>
        /// Returns false when SklepRealizacjaDostawy has at least one row for the current
        /// IdUstawienia, and true otherwise. It also returns true when the query throws, because
        /// output starts as true and the catch only logs.
        /// </summary>
        bool checkCzasDostepnosc()
        {
            bool output = true;
            try
            {
                string qSprawdz = "select ID from SklepRealizacjaDostawy where ID_Ustawienia=@ID";
                using (SqlCommand cmd = new SqlCommand(qSprawdz, ConnEmo))
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                using (DataTable dt = new DataTable())
                {
                    cmd.Parameters.Add("@ID", SqlDbType.Int).Value = IdUstawienia;
                    // SqlDataAdapter.Fill opens ConnEmo itself if it is closed and closes it again
                    // afterwards.
                    da.Fill(dt);
                    if (dt.Rows.Count > 0) output = false;
                }
            }
            catch (Exception ex)
            {
                if (evLog != null) evLog.WriteEntry("Błąd przy pobieraniu czas dostępności produktu " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            return output;
        }

        /// <summary>
        /// A BackgroundWorker raises RunWorkerCompleted on the UI thread, which is why the controls
        /// can be set directly here.
        /// </summary>
        private void bWLoad_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            SortOtherOption();

            txtViesKey.Text = uProdukty.ViesKey;
            txtViesIdentifier.Text = uProdukty.ViesIdentifier;

        
            DateTime time = DateTime.Now;
            // Called before any of the binding below, which reads DSA and the lists on this form.
            ZaladujWszystko();
            TimeSpan dur = DateTime.Now - time;
            time = DateTime.Now;
            dur.TotalSeconds.ToString();
            try
            {
                //grid docow
                if (ExistsTable("wzorce_wydruku_typ_dokumentu") && ExistsTable("wzorydruku"))
                {
                    ZaladujGridaWzorcowWydrukow();
                }

                // Each price combo gets its own BindingSource over the same lPrices. This gives
                // each its own currency position, so choosing a price in one combo does not move
                // the others. The whole block is skipped when DSA has no tables.
                if (DSA.Tables.Count > 0)
                {
                    cBcenaDetal.DataSource = new BindingSource(lPrices, null);
                    cBcenaDetal.ValueMember = "ID"; // Unikalna wartość
                    cBcenaDetal.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaHurt.DataSource = new BindingSource(lPrices, null);
                    cBcenaHurt.ValueMember = "ID"; // Unikalna wartość
                    cBcenaHurt.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaNetto3.DataSource = new BindingSource(lPrices, null);
                    cBcenaNetto3.ValueMember = "ID"; // Unikalna wartość
                    cBcenaNetto3.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaNetto4.DataSource = new BindingSource(lPrices, null);
                    cBcenaNetto4.ValueMember = "ID"; // Unikalna wartość
                    cBcenaNetto4.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaNetto5.DataSource = new BindingSource(lPrices, null);
                    cBcenaNetto5.ValueMember = "ID"; // Unikalna wartość
                    cBcenaNetto5.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaNetto6.DataSource = new BindingSource(lPrices, null);
                    cBcenaNetto6.ValueMember = "ID"; // Unikalna wartość
                    cBcenaNetto6.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaNetto7.DataSource = new BindingSource(lPrices, null);
                    cBcenaNetto7.ValueMember = "ID"; // Unikalna wartość
                    cBcenaNetto7.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaNetto8.DataSource = new BindingSource(lPrices, null);
                    cBcenaNetto8.ValueMember = "ID"; // Unikalna wartość
                    cBcenaNetto8.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaNetto9.DataSource = new BindingSource(lPrices, null);
                    cBcenaNetto9.ValueMember = "ID"; // Unikalna wartość
                    cBcenaNetto9.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaPromo.DataSource = new BindingSource(lPrices, null);
                    cBcenaPromo.ValueMember = "ID"; // Unikalna wartość
                    cBcenaPromo.DisplayMember = "Name"; // Wyświetlana wartość

                    cBcenaSRP.DataSource = new BindingSource(lPrices, null);
                    cBcenaSRP.ValueMember = "ID"; // Unikalna wartość
                    cBcenaSRP.DisplayMember = "Name"; // Wyświetlana wartość


                }

                dGVfiltrProducentow.DataSource = lFiltrProducerItems;
                dGVfiltrDostawcy.DataSource = lFiltrSupplierItems;
                dGVfiltrGrupa.DataSource = lFiltrCategoryItems;

                // Each ExistsTable guard leaves its combo unbound when the table is missing. The
                // saved value for that combo, restored later, then matches nothing.
                if (ExistsTable("P_uProdNazwa"))
                {
                    cbNazwaProduktu.DataSource = DSA.Tables["P_uProdNazwa"].DefaultView;
                    cbNazwaProduktu.ValueMember = "ID"; // Unikalna wartość
                    cbNazwaProduktu.DisplayMember = "DeAlias"; // Wyświetlana wartość

                }
                if (ExistsTable("P_uProdOpis"))
                {
                    cbOpis.DataSource = DSA.Tables["P_uProdOpis"].DefaultView;
                    cbOpis.ValueMember = "ID"; // Unikalna wartość
                    cbOpis.DisplayMember = "Name"; // Wyświetlana wartość
                }
                if (ExistsTable("P_uProdSymbol"))
                {
                    cbSymbol.DataSource = DSA.Tables["P_uProdSymbol"].DefaultView;
                    cbSymbol.ValueMember = "ID"; // Unikalna wartość
                    cbSymbol.DisplayMember = "DeAlias"; // Wyświetlana wartość
                }
                if (ExistsTable("sDostepnosc"))
                {
                    cBDostepnosc.DataSource = DSA.Tables["sDostepnosc"].DefaultView;
                    cBDostepnosc.ValueMember = "IDEcho";
                    cBDostepnosc.DisplayMember = "Name";
                    string wartosc = uProdukty.DostepnoscCechaPoleBaza;
                    // Both an empty string and "0" mean no saved availability field, so the combo
                    // keeps its default item.
                    if (wartosc != string.Empty && wartosc != "0")
                        cBDostepnosc.SelectedValue = wartosc;
                }

                if (ExistsTable("P_kategoria"))
                {
                    cbKategoriaDomyslna.DataSource = (DSA.Tables["P_kategoria"]).DefaultView;
                    cbKategoriaDomyslna.DisplayMember = "Name";
                    cbKategoriaDomyslna.ValueMember = "ID";

                    int dr;
                    dr = uProdukty.KategoriaDomyslna;

                    // A stored category of 0 is treated as "no default category" and leaves the
                    // selection alone.
                    if (dr != 0)
                        cbKategoriaDomyslna.SelectedValue = dr;
                }
                if (ExistsTable("P_uProdOpisSkrocony"))
                {
                    cbOpisSkrocony.DataSource = DSA.Tables["P_uProdOpisSkrocony"].DefaultView;
                    cbOpisSkrocony.ValueMember = "ID"; // Unikalna wartość
                    cbOpisSkrocony.DisplayMember = "Name"; // Wyświetlana wartość
                }
                //docy uwagi
                GridViewComboBoxColumn cbi = dGVuwagi.Columns["DodatekKod"] as GridViewComboBoxColumn;
                // Lookup column: the grid cell stores IDEcho and shows the matching Name from
                // lDicUwagi.
                cbi.DataSource = lDicUwagi;
                cbi.DisplayMember = "Name";
                cbi.ValueMember = "IDEcho";
                dGVuwagi.DataSource = lUwagi;

                if (lProductParameters.Count > 0)
                {
                    // Columns are generated from the list's properties. Only Opis and Nazwa stay
                    // editable. Cecha_ID and Cecha_ERP are hidden, and every other column is
                    // read-only.
                    dgvTabeleDodatkowePola.DataSource = lProductParameters;
                    dgvTabeleDodatkowePola.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
                    foreach (GridViewDataColumn item in dgvTabeleDodatkowePola.Columns)
                    {
                        if (item.Name == "Opis" || item.Name == "Nazwa")
                        {
                            item.ReadOnly = false;
                        }
                        else if (item.Name == "Cecha_ID" || item.Name == "Cecha_ERP")
                        {
                            item.ReadOnly = true;
                            item.IsVisible = false;
                        }
                        else
                        {
                            item.ReadOnly = true;
                        }
                    }
                }

                // This grid is bound only when the list holds more than two items; with two or
                // fewer it keeps whatever source it had.
                if (lProductParameters2.Count > 2)
                {
                    dgvCechyPolaDodatkowe.DataSource = lProductParameters2;
                    dgvCechyPolaDodatkowe.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
                    foreach (GridViewDataColumn item in dgvCechyPolaDodatkowe.Columns)
                    {
                        if (item.Name == "Opis" || item.Name == "Nazwa")
                        {
                            item.ReadOnly = false;
                        }
                        else if (item.Name == "Cecha_ID" || item.Name == "Cecha_ERP")
                        {
                            item.ReadOnly = true;
                            item.IsVisible = false;
                        }
                        else
                        {
                            item.ReadOnly = true;
                        }
                    }
                }

                //czas dostepnosci
                ZaladujCzasDostepnosci();
                cbProdDostCzas.DataSource = lCzasRealizacji;
                cbProdDostCzas.DisplayMember = "Name";
                cbProdDostCzas.ValueMember = "IDEcho";
                cbProdDostCzas.DropDownStyle = ComboBoxStyle.DropDownList;
                // Both time combos use the same lCzasRealizacji list. A separate BindingContext
                // gives this one its own currency manager; without it, picking a time in one combo
                // would change the other.
                cbProdNieCzas.BindingContext = new BindingContext();
                cbProdNieCzas.DataSource = lCzasRealizacji;
                cbProdNieCzas.DisplayMember = "Name";
                cbProdNieCzas.ValueMember = "IDEcho";
                cbProdNieCzas.DropDownStyle = ComboBoxStyle.DropDownList;
                // An empty saved value falls back to "0", which selects the item whose IDEcho is
                // "0", if the list has one.
                cbProdDostCzas.SelectedValue = (uProdukty.cbProdDostCzas == string.Empty) ? "0" : uProdukty.cbProdDostCzas;
                cbProdNieCzas.SelectedValue = (uProdukty.cbProdNieCzas == string.Empty) ? "0" : uProdukty.cbProdNieCzas;
            }
            catch (Exception ex)
            {
                if (evLog != null) evLog.WriteEntry("Błąd przy wybieraniu danych - " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }

            // The saved choices are read only after every data source above is set, so each
            // SelectedValue can find its matching item.
            string wartoscCenaDetal, wartoscCenaHurt, nazwaProduktu, opisProduktu, opisSkroconyProduktu, cenaPromocyjna,
                   cenaSRP, cenaNetto3, cenaNetto4, cenaNetto5, cenaNetto6, cenaNetto7, cenaNetto8, cenaNetto9, symbol;

            wartoscCenaDetal = uProdukty.SklepCenaDetal;
            wartoscCenaHurt = uProdukty.SklepCenaHurt;
            nazwaProduktu = uProdukty.SklepNazwaProduktu;
            opisProduktu = uProdukty.SklepOpisProduktu;
            opisSkroconyProduktu = uProdukty.SklepSkroconyProduktu;
            cenaPromocyjna = uProdukty.SklepCenaPromo;
            cenaSRP = uProdukty.SklepCenaSRP;
            cenaNetto3 = uProdukty.SklepCenaNetto3;
            cenaNetto4 = uProdukty.SklepCenaNetto4;
            cenaNetto5 = uProdukty.SklepCenaNetto5;
            cenaNetto6 = uProdukty.SklepCenaNetto6;
            cenaNetto7 = uProdukty.SklepCenaNetto7;
            cenaNetto8 = uProdukty.SklepCenaNetto8;
            cenaNetto9 = uProdukty.SklepCenaNetto9;
            symbol = uProdukty.SklepSymbolProduktu;

            try
            {
                // An empty saved value leaves the combo on its default item, except for the short
                // description below, which is forced to "0".
                if (wartoscCenaDetal != string.Empty) cBcenaDetal.SelectedValue = wartoscCenaDetal;
                if (wartoscCenaHurt != string.Empty) cBcenaHurt.SelectedValue = wartoscCenaHurt;
                if (cenaPromocyjna != string.Empty) cBcenaPromo.SelectedValue = cenaPromocyjna;
                if (cenaSRP != string.Empty) cBcenaSRP.SelectedValue = cenaSRP;
                if (nazwaProduktu != string.Empty) cbNazwaProduktu.SelectedValue = nazwaProduktu;
                if (opisProduktu != string.Empty) cbOpis.SelectedValue = opisProduktu;
                if (cenaNetto3 != string.Empty) cBcenaNetto3.SelectedValue = cenaNetto3;
                if (cenaNetto4 != string.Empty) cBcenaNetto4.SelectedValue = cenaNetto4;
                if (cenaNetto5 != string.Empty) cBcenaNetto5.SelectedValue = cenaNetto5;
                if (cenaNetto6 != string.Empty) cBcenaNetto6.SelectedValue = cenaNetto6;
                if (cenaNetto7 != string.Empty) cBcenaNetto7.SelectedValue = cenaNetto7;
                if (cenaNetto8 != string.Empty) cBcenaNetto8.SelectedValue = cenaNetto8;
                if (cenaNetto9 != string.Empty) cBcenaNetto9.SelectedValue = cenaNetto9;

                if (symbol != string.Empty) cbSymbol.SelectedValue = symbol;

                if (opisSkroconyProduktu != string.Empty) cbOpisSkrocony.SelectedValue = opisSkroconyProduktu;
                else cbOpisSkrocony.SelectedValue = "0";
            }
            catch (Exception ex)
            {
                if (evLog != null) evLog.WriteEntry("Błąd przy deserializacji obiektów konfiguracyjnych na control - " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                // Unlike the binding block, a failure here is also shown to the user, not only
                // logged.
                MessageBox.Show(ex.Message);
            }

            dur = DateTime.Now - time;
            dur.TotalSeconds.ToString();

            try
            {
                // Dostosowujemy szerokość kolumn wszystkich gridów
                AutoSizeGridColumns(rGVMapsDocs);
                AutoSizeGridColumns(rgvAdditionalFields);
                AutoSizeGridColumns(rGVSource);
                AutoSizeGridColumns(rGVMapaVAT);
                AutoSizeGridColumns(dgvPlatnosciSubiekta);
                AutoSizeGridColumns(RGVPayment);
                AutoSizeGridColumns(RGVDeliveries);
                AutoSizeGridColumns(dGVuwagi);
                AutoSizeGridColumns(rGVEvents);
                AutoSizeGridColumns(dgvCzasDostepnosc);
                AutoSizeGridColumns(dgvWzorceWydukow);
                AutoSizeGridColumns(rGVDocsExport);
            }
            catch { }

            // The tabs become usable only at this point, after binding and restoring, so no
            // setting can be edited while still half-loaded.
            tabUstawienia.Enabled = true;
            // Inicjalizacja API ERP
            InitApiErpTab();

            // Stops the wait bar even if the try blocks above logged errors. An exception from
            // SortOtherOption or the bindings outside a try would skip it.
            rWBMain.StopWaiting();
        }
        /// <summary>
        /// Widens the columns of one grid in three steps. It runs Telerik's best fit, then raises
        /// each visible column to at least its header width plus 24 px. Combo columns are also
        /// raised to MierzSzerokoscKolumnyCombo's result, and every visible column to at least
        /// defaultMinWidth. Columns are only widened, never narrowed, after the best fit. A grid
        /// with no columns or no rows is left untouched.
        /// </summary>
        private void AutoSizeGridColumns(Telerik.WinControls.UI.RadGridView grid, int defaultMinWidth = 30)  // <-- minimalna szerokość
        {
            // Sprawdzamy czy grid ma kolumny i wiersze
            if (grid.Columns.Count == 0 || grid.Rows.Count == 0) return;

            // Dopasowanie kolumn do zawartości
            grid.BestFitColumns();

            // Możliwe dopasowanie trochę bardziej scisłe do zawartości i nagłówków
            using (var g = grid.CreateGraphics())
            {
                // Hidden columns are skipped, so setting IsVisible false on the additional-field
                // columns keeps them at their own width.
                foreach (GridViewDataColumn col in grid.Columns)
                {
                    if (col.IsVisible)
                    {
                        int paddingCol = 24;

                        // MeasureString returns a float, truncated here. A header measuring 60.7
                        // px gives 60 + 24 = 84, so a 70 px column grows to 84.
                        int headWidth = (int)g.MeasureString(col.HeaderText, grid.Font).Width + paddingCol;
                        if (col.Width < headWidth) col.Width = headWidth;

                        //wielkość kolumny ze strzałką combobox
                        if (col is GridViewComboBoxColumn)
                        {
                            var comboCol = col as GridViewComboBoxColumn;

                            // The combo measurement gets the same Graphics and font, so it is
                            // comparable with the header width above.
                            int maxComboWidth = MierzSzerokoscKolumnyCombo(comboCol, g, grid.Font, defaultMinWidth);
                            if (col.Width < maxComboWidth) col.Width = maxComboWidth;
                        }

                        // minimalna szerokość
                        if (col.Width < defaultMinWidth) col.Width = defaultMinWidth;
                    }
                }
            }
        }
    }
}
