/*
 * Filters the loaded product list (lProdukty) for a differential export, builds and sends the
 * export on a BackgroundWorker, and then shows a report of what was written. AktualizacjaRoznicowa
 * drops every row judged unchanged, using either a fast-hash comparison or the stock, price and
 * date rules kept in uProdukty. bWload_RunWorkerCompleted binds the remaining rows to the grid
 * and, when wTle is set, starts bWexport at once; otherwise the user starts it with butExport.
 * Export runs on the worker thread, optionally alongside a task for per-warehouse stock, and fills
 * _raportItems, which bWexport_RunWorkerCompleted shows and then clears.
 */
using calbetro.Connection;
using bralaVik.Helpers;
using lormeVan;
using lormeVan.Get.Produkty;
using erp_api;
using Newtonsoft.Json;
using subiekt_api;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Transactions;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using bralaVik.Rejestry.Helpers;
using System.ComponentModel;
using Telerik.WinControls.UI;
using System.Xml.Linq;
using bralaVik.Rejestry;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Collects unchanged in-shop rows in doUsuniecia and removes them from lProdukty only
        /// after the loop, so the per-identifier queries inside the loop always see the full list.
        /// An exception anywhere in the loop leaves lProdukty untouched and is only logged.
        /// </summary>
        public void AktualizacjaRoznicowa()
        {
            try
            {
                BlockingCollection<ProductViewModel> doUsuniecia = new BlockingCollection<ProductViewModel>();
                List<ProductViewModel> sklepProdukty = lProdukty.Where(p => p.WSklepie == true).ToList();
                bool updateEmptyQty = uProdukty.ExpAtrybut;
                bool przysylajTylkoStan = uProdukty.SklepTylkoStan;
                bool przysylajTylkoStanwMagazynieGlownym = uProdukty.CzyStan;
                bool przysylajTylkoStanSzybka = uProdukty.CzyStanSzybka;
                bool przysylajTylkoCenaSzybka = uProdukty.CzyCenaSzybka;
                bool przysylajTylkoCena = uProdukty.CzyCena;
                int ProduktyRoznicaMaxQty = uProdukty.MaxQty;
                bool isGrossI = uProdukty.SklepEksportBrutto;
                // zelDate marks the start of the time window: now minus ProduktyRoznicaCzas in the
                // configured unit, with hours as the fallback. For example, 30 with "minuty" gives
                // now minus 30 minutes.
                DateTime zelDate = DateTime.Now;
                isNewAlgorithm = false;

                // A window length of 0 switches to the hash comparison; zelDate then stays equal
                // to now.
                if (uProdukty.ProduktyRoznicaCzas == 0)
                {
                    isNewAlgorithm = true;
                }

                switch (uProdukty.ProduktyRoznicaJednostka)
                {
                    case "godziny":
                        zelDate = zelDate.AddHours(-1 * uProdukty.ProduktyRoznicaCzas);
                        break;
                    case "minuty":
                        zelDate = zelDate.AddMinutes(-1 * uProdukty.ProduktyRoznicaCzas);
                        break;
                    case "sekundy":
                        zelDate = zelDate.AddSeconds(-1 * uProdukty.ProduktyRoznicaCzas);
                        break;
                    default:
                        zelDate = zelDate.AddHours(-1 * uProdukty.ProduktyRoznicaCzas);
                        break;
                }
                // The attribute flow is forced on when any visible in-shop row has no usable price
                // (null, or below 0.01) and a computed quantity under 1. The null test is separate
                // because a lifted comparison with null is false.
                if (!updateEmptyQty)
                {
                    int sprawdzSaSieNieWidzialne = lProdukty
                        .Where(p => (p.Cena < 0.01m || p.Cena == null) && p.CalculateN(p.Stan, isNewAlgorithm, isGrossI) < 1
                                    && p.Visible == true && p.WSklepie == true)
                        .Count();
                    if (sprawdzSaSieNieWidzialne > 0)
                        updateEmptyQty = true;
                }
                foreach (ProductViewModel dr in sklepProdukty)
                {
                    // data holds every row sharing dr's Identifikator, so sums and minimums below
                    // cover all of the product's rows and not only dr.
                    List<ProductViewModel> data = lProdukty.Where(p => p.Identyfikator == dr.Identyfikator)
                                                           .ToList();

                    if (updateEmptyQty && data.Count > 0) // przepływ domyślny
                    {
                        // sFalse set to true keeps dr in the export. If no branch sets it, step
                        // 154 stamps all of the product's rows with DateTime.MaxValue and drops
                        // dr.
                        bool sFalse = false;

                        // Nowy algorytm
                        if (isNewAlgorithm)
                        {
                            // SK holds the hash from the previous export; a mismatch marks the row
                            // as changed.
                            if (dr.SK != dr.CalculateFastHash(isNewAlgorithm))
                            {
                                dr.Roznica = true;
                            }
                            else
                            {
                                dr.Roznica = false;
                                doUsuniecia.Add(dr);
                            }
                        }
                        else if (metodaAktualizacji == 2
                                 && (przysylajTylkoStan == true || (przysylajTylkoStanSzybka == true && przysylajTylkoCenaSzybka == false)))
                        {
                            // Stock-only mode keeps the row when the summed computed quantity
                            // differs from the last sent quantity. The exception is a row whose
                            // sent quantity equals a positive MaxQty. For example, sent 5, sum 7,
                            // MaxQty 0 keeps it; sent 10, sum 12, MaxQty 10 drops it.
                            decimal? sStan = data.Sum(p => p.CalculateN(p.Stan, isNewAlgorithm, isGrossI));
                            if (dr.IloscAktualizacji != sStan)
                            {
                                if (ProduktyRoznicaMaxQty <= 0 || dr.IloscAktualizacji != ProduktyRoznicaMaxQty)
                                    sFalse = true;
                            }
                        }
                        else if (metodaAktualizacji == 2
                                 && przysylajTylkoStan == false && przysylajTylkoStanSzybka == false && przysylajTylkoCenaSzybka == true
                                 && dr.CenaAktualizacji != (isGrossI ? dr.Brutto : dr.Netto))
                        {
                            // The price difference is part of the else-if condition, so a row
                            // whose price is unchanged falls through to the date-based branches
                            // below.
                            bool vrua = data.Where(p => p.Identyfikator == dr.Identyfikator && p.Visible == true).Count() > 0;
                            if (vrua)
                                sFalse = true;
                        }
                        else if (zelDate > dr.Aktualizacja
                                 && (ProduktyRoznicaMaxQty > 0 && dr.IloscAktualizacji == ProduktyRoznicaMaxQty
                                     || dr.Stan == dr.IloscAktualizacji)
                                 && dr.CenaAktualizacji == (isGrossI ? dr.Brutto : dr.Netto))
                        {
                            int counter = data.Where(p => p.Identyfikator == dr.Identyfikator && p.Visible == true).Count();
                            decimal? stan = data.Sum(p => p.CalculateN(p.Stan, isNewAlgorithm, isGrossI));
                            // With no visible rows and an unchanged quantity, the row is kept only
                            // when the product's rows carry different update dates. It is then
                            // kept with Roznica cleared; in every other case it is kept.
                            if (counter == 0 && dr.IloscAktualizacji == stan)
                            {
                                DateTime? minAktualizacja = data.Min(p => p.Aktualizacja);
                                if (minAktualizacja.HasValue && minAktualizacja.Value.Date != dr.Aktualizacja.Value.Date)
                                {
                                    sFalse = true;
                                    dr.Roznica = false;
                                }
                            }
                            else
                            {
                                sFalse = true;
                            }
                        }
                        else if (dr.Aktualizacja.HasValue)
                        {
                            DateTime? minAktualizacja = data.Min(p => p.Aktualizacja);
                            // Rows of one product updated on different days keep the row, but with
                            // Roznica cleared.
                            if (minAktualizacja.HasValue && minAktualizacja.Value.Date != dr.Aktualizacja.Value.Date)
                            {
                                sFalse = true;
                                dr.Roznica = false;
                            }
                            else if (data.Where(p => p.Identyfikator == dr.Identyfikator && p.Visible == false && p.CalculateN(p.Stan, isNewAlgorithm, isGrossI) > 0).Count() > 0)
                            {
                                data.ForEach(p => p.Aktualizacja = DateTime.MaxValue);
                                dr.Roznica = true;
                                sFalse = true;
                            }
                        }

                        if (!sFalse)
                        {
                            data.ForEach(p => p.Aktualizacja = DateTime.MaxValue);
                            doUsuniecia.Add(dr);
                        }
                    }
                    else if (isNewAlgorithm)
                    {
                        if (dr.SK != dr.CalculateFastHash(isNewAlgorithm))
                        {
                            // Without the attribute flow, a changed hash keeps in-shop rows
                            // flagged as changed, and rows not in the shop are dropped.
                            if (!dr.WSklepie)
                                doUsuniecia.Add(dr);
                            else
                                dr.Roznica = true;
                        }
                        else
                        {
                            dr.Roznica = false;
                            doUsuniecia.Add(dr);
                        }
                    }
                    else // używa flagi
                    {
                        if (dr.Roznica)
                        {
                            // Negative stock is sent as 0, so the equality checks below compare
                            // against 0.
                            if (dr.Stan < 0)
                                dr.Stan = 0;

                            // JESLI METODA AKTUALIZACJI CALY MAGAZYN I AKTUALIZUJEMY NA BAZIE ZMIAN TO JESLI NIE BYL EKSPORTOWANY DO SKLEPU TYLKO STANY SA USUWANY Z EKSPORTU
                            if (metodaAktualizacji == 2 && !dr.WSklepie)
                            {
                                doUsuniecia.Add(dr);
                            }
                            else
                            {
                                if (metodaAktualizacji == 2)
                                {
                                    // Stock-only mode drops a flagged row whose stock already
                                    // equals the sent quantity or the cap. continue skips the date
                                    // check below so the row is not added twice.
                                    if (przysylajTylkoStan == true || (przysylajTylkoStanSzybka == true && przysylajTylkoCenaSzybka == false))
                                    {
                                        if (dr.Stan == dr.IloscAktualizacji
                                            || (ProduktyRoznicaMaxQty > 0 && dr.IloscAktualizacji == ProduktyRoznicaMaxQty))
                                        {
                                            doUsuniecia.Add(dr);
                                            continue;
                                        }
                                    }
                                }
                                if (metodaAktualizacji == 2)
                                {
                                    // Price-only quick mode drops a flagged row whose current
                                    // gross or net price, chosen by SklepEksportBrutto, equals the
                                    // price last sent.
                                    if (przysylajTylkoStan == false && przysylajTylkoStanSzybka == false && przysylajTylkoCenaSzybka == true)
                                    {
                                        if (dr.CenaAktualizacji == (isGrossI ? dr.Brutto : dr.Netto))
                                        {
                                            doUsuniecia.Add(dr);
                                            continue;
                                        }
                                    }
                                }
                                // Aktualizacja.Value throws when it is null. The outer catch then
                                // abandons the whole filter.
                                if (dr.Aktualizacja.Value > zelDate)
                                {
                                    // A row updated inside the window is dropped only when both
                                    // its quantity and its price already match what the shop has.
                                    if (dr.Stan == dr.IloscAktualizacji
                                        || (ProduktyRoznicaMaxQty > 0 && dr.IloscAktualizacji == ProduktyRoznicaMaxQty))
                                    {
                                        if (dr.CenaAktualizacji == (isGrossI ? dr.Brutto : dr.Netto))
                                        {
                                            doUsuniecia.Add(dr);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows without the Roznica flag are never exported in the flag-based
                            // flow.
                            if (!dr.Roznica)
                            {
                                doUsuniecia.Add(dr);
                            }
                        }
                    }
                }

                foreach (ProductViewModel rw in doUsuniecia)
                {
                    lProdukty.Remove(rw);
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed; without an event log it leaves no trace.
                if (evLog != null)
                    evLog.WriteEntry("Wystąpił wyjątek: " + ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Sets how long the grid waits after typing in a filter cell before filtering, in
        /// milliseconds, on every column. A null or empty grid is left as is.
        /// </summary>
        public static void TimeAutoFilterDelay(RadGridView grid, int delay)
        {
            if (grid != null && grid.Columns != null && grid.Columns.Count > 0)
            {
                foreach (GridViewDataColumn c in grid.Columns)
                {
                    c.AutoFilterDelay = delay;
                }
            }
        }

        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.radWaitingBar1.Text = string.Empty;
            this.radWaitingBar1.StopWaiting();

            string sAkcja = string.Empty;

            // The label depends on the update method: 1 is full export, 2 is full differential, 3
            // is differential. Any other value leaves it empty.
            switch (metodaAktualizacji)
            {
                case 1:
                    sAkcja = string.Format("{0} ({1})", Metody.txtPelnyEksport, lProdukty != null ? lProdukty.Count() : 0);
                    break;
                case 2:
                    sAkcja = string.Format("{0} ({1})", Metody.txtPelnyEksportRoznicowy, lProdukty != null ? lProdukty.Count() : 0);
                    break;
                case 3:
                    sAkcja = string.Format("{0} ({1})", Metody.txtEksportRoznicowy, lProdukty != null ? lProdukty.Count() : 0);
                    break;
            }

            // An empty jakieMagazyny means no warehouse was selected, so nothing can be exported.
            if (jakieMagazyny != string.Empty)
            {
                if (errMsg == string.Empty)
                {
                    butExport.Enabled = true;

                    // Loads the saved column order for the products grid and writes it back to the
                    // grid columns when one exists.
                    List<SortAndVisible> columnOrder = LoadTableOrder("viewColumnOrderProdukty", this.dGProdukty.Columns);

                    if (columnOrder != null && columnOrder.Count > 0)
                        SaveTableOrder("viewColumnOrderProdukty", columnOrder, dGProdukty.Columns);

                    // In background mode the export starts right after loading, with no user
                    // action.
                    if (wTle == true)
                    {
                        dGProdukty.DataSource = lProdukty;
                        butExport.Enabled = false;
                        butPrzerwij.Enabled = true;

                        this.radWaitingBar1.Text = Metody.txtStanWysylania;
                        this.radWaitingBar1.AssociatedControl = this;
                        this.radWaitingBar1.StartWaiting();

                        bWexport.RunWorkerAsync();
                    }
                    else
                    {
                        int count = 0;
                        int count2 = 0;

                        // count is the rows with positive raw stock. count2 is the rows whose
                        // computed quantity, always taken as net here, is zero or less.
                        count = lProdukty.Where(p => p.Stan > 0).Count();
                        count2 = lProdukty.Where(p => p.CalculateN(p.Stan, isNewAlgorithm, false) <= 0).Count();

                        this.Text = string.Format(Metody.txtPelnyEksportProduktow, sAkcja, count, count2);

                        dGProdukty.DataSource = lProdukty;

                        // A 1000 ms filter delay keeps typing in the filter row from refiltering
                        // the list on each key.
                        TimeAutoFilterDelay(dGProdukty, 1000);
                    }
                }
                else
                {
                    // A load error closes the form in both modes. Interactive mode shows it in a
                    // message box first; background mode logs it.
                    if (wTle == false)
                    {
                        MessageBox.Show(this, Metody.txtOcenaOpracowanychProduktow + Environment.NewLine + errMsg, Metody.txtWniosekOdProduktow, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        butExport.Enabled = false;
                        this.Close();
                    }
                    else
                    {
                        if (evLog != null)
                        {
                            evLog.WriteEntry(Metody.txtWniosekON + Environment.NewLine + errMsg, EventLogEntryType.Error);
                        }
                        this.Close();
                        return;
                    }
                }
            }
            else
            {
                if (wTle == true)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry(Metody.txtWyszukiwanieProduktyNieZnalezione, EventLogEntryType.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this, Metody.txtWyszukiwanieNieZnalezionoProduktow, Metody.txtPoszukiwaniaProduktowNieOceniono, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void butExport_Click(object sender, EventArgs e)
        {
            // The export button is disabled before RunWorkerAsync because starting a busy
            // BackgroundWorker throws.
            butExport.Enabled = false;
            butPrzerwij.Enabled = true;

            bWexport.RunWorkerAsync();

            this.radWaitingBar1.Text = Metody.txtMetodaAproksymacji;
            this.radWaitingBar1.AssociatedControl = this.dGProdukty;
            this.radWaitingBar1.StartWaiting();
        }

        private void butPrzerwij_Click(object sender, EventArgs e)
        {
            // Neither the flag nor CancelAsync stops the worker by itself; the export code has to
            // check przerwij or CancellationPending.
            przerwij = true;
            bWexport.CancelAsync();
        }

        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            decimal percentage;

            percentage = 0;

            int count = lProdukty.Where(p => p.WSklepie == true).Count();
            if (count > 0)
            {
                // ProgressPercentage carries a count of processed products, not a percent. It is
                // scaled by the number of in-shop rows: 50 of 200 gives 25.00. With no in-shop
                // rows the text is left unchanged.
                percentage = Math.Round(e.ProgressPercentage / (decimal)count * 100, 2);
                this.radWaitingBar1.Text = string.Format(Metody.txtLiczbaPostepuProdukty, percentage);
            }
        }

        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so Export must not touch controls directly; progress goes
            // through ReportProgress.
            Export((BackgroundWorker)sender);
        }

        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            butExport.Enabled = true;
            butPrzerwij.Enabled = false;

            // Background mode closes the form once the export ends.
            if (wTle == true)
                this.Close();

            this.radWaitingBar1.Text = string.Empty;
            this.radWaitingBar1.StopWaiting();

            // The report opens only when the export produced rows and the user asked for it. The
            // shop name falls back from the settings name to the web-service type, then to an
            // empty string.
            if (_raportItems != null && _raportItems.Count > 0 && chkPokazRaport.Checked)
            {
                w_produkty_raport frm = new w_produkty_raport
                {
                    Items = _raportItems,
                    NazwaSklep = _nazwaUstawienia.Length > 0 ? _nazwaUstawienia : uWebserwis != null ? uWebserwis.typWebserwisu : String.Empty,
                    Paczka = PaczkaAktualizowanych,
                    DataEksportu = _exportStartTime,
                    CzasTrwania = DateTime.Now - _exportStartTime,
                };

                frm.ShowDialog(this);
                // Clearing the list keeps the same report from showing again after a later export.
                _raportItems = null;
            }
        }

        public void Export(BackgroundWorker _sender)
        {
            bool klienciBool = false;

            Task pierwszy = null;

            // The task sends the stock per warehouse of the rows the screen loaded (lStany) while
            // the products go out. Export waits for it in one-second steps after the upload and
            // the report have been built.
            if (stanyZmagazynow)
            {
                pierwszy = new Task(() =>
                                            {
                                                if (klienciBool == false)
                                                {
                                                    // The flag makes the stock export run at most once
                                                    // inside this task.
                                                    klienciBool = true;
                                                    ExportStany(_sender, lStany, IdUstawienia, ConnStr, uWebserwis, uProdukty);
                                                }
                                            });
                pierwszy.Start();
            }

            ExportNowy(_sender);
            BudujRaportEksportu();

            if (stanyZmagazynow)
            {
                // IsCompleted is also true for a faulted or cancelled task, so the wait ends
                // either way and an exception from ExportStany is not rethrown here.
                do
                    System.Threading.Thread.Sleep(1000);
                while (!pierwszy.IsCompleted);
            }
        }

        /// <summary>
        /// The report shown after the export (chkPokazRaport): the shop rows written under this
        /// export's package, as WyslijRaport reads them, each one sent.
        /// </summary>
        private void BudujRaportEksportu()
        {
            // The report's export time and duration are measured from dataEksportu.
            _exportStartTime = dataEksportu;
            _raportItems = new List<w_produkty_raport.RaportItem>();
            try
            {
                using (model.emow2s cDB = new model.emow2s(ConnStr))
                {
                    // Every row written for this shop setting under the current package counts as
                    // sent, so each gets status 1 with no message.
                    foreach (var p in cDB.produkty_sklep.Where(w => w.psk_Sklep == IdUstawienia && w.psk_Paczka == PaczkaAktualizowanych).ToList())
                    {
                        _raportItems.Add(new w_produkty_raport.RaportItem
                        {
                            Symbol = p.psk_Kod,
                            Nazwa = p.psk_Nazwa,
                            StatusKod = 1,
                            Informacja = string.Empty,
                            IdSklepu = p.psk_IdSklepu?.ToString() ?? string.Empty,
                            Czas = p.psk_Modyfikacja?.ToString("yyyy-MM-dd HH:mm:ss") ?? string.Empty
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the report keeps whatever items were added before the error.
                evLog?.WriteEntry("BudujRaportEksportu: " + ex.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Runs a query and returns its rows in a new table. SqlDataAdapter opens and closes the
        /// connection itself when it is closed.
        /// </summary>
        private DataTable CreateFillCategries(string query, SqlConnection conn)
        {
            System.Data.DataTable tmpTable = new System.Data.DataTable();
            using (SqlDataAdapter sda = new SqlDataAdapter(query, conn))
            {
                // A CommandTimeout of 0 makes the query wait with no time limit.
                sda.SelectCommand.CommandTimeout = 0;
                sda.Fill(tmpTable);
            }
            return tmpTable;
        }
    }
}
