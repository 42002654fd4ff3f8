/*
 * Sends a post-update report, pushes per-warehouse stock in batches, and handles the menu commands
 * that start the form's background workers. WyslijRaport turns metodaAktualizacji into a mode
 * label and joins this shop's package rows with the exported products. It then emails an HTML
 * table, with a CSV attachment above 100 rows, or writes a log entry. ExportStany sends stock rows
 * to the stany service every 200 rows and reports progress through the caller's BackgroundWorker.
 * The menu handlers set shared fields such as metodaAktualizacji, uProdukty.Aktualizacja,
 * zaznaczProdukty and kasujInfoOsklepie before starting bWload or bwZaznacz, so those workers read
 * values already chosen.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Z.BulkOperations;
using bralaVik.Helpers.New;
using bralaVik.Helpers;
using bralaVik.Rejestry.Helpers;
using ixraLio.Data.S2S;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface.GetDane;
using ixraLio.ExtensionMethods;
using ixraLio.objekty;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using wapro2sklep.Formatki.Wapro;
using wapro2sklep.model;
using lormeVan.Get.Produkty;
using bralaVik.Rejestry;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_produkty : RadForm
    {
        /// <summary>
        /// Builds and delivers the report for one export package; paczkaSK limits the shop rows
        /// read, and xProdukty supplies product names matched by symbol. wyslijRaport selects email
        /// (true) or an event-log entry (false, and only when evLog is set).
        /// </summary>
        private void WyslijRaport(string paczkaSK, bool wyslijRaport, BlockingCollection<ProductModelView> xProdukty)
        {
            // The label depends only on metodaAktualizacji: 2 gives the quick header and 3 the
            // supplement header. Any other value, including 1 from the accurate menu, gives the
            // accurate header.
            string tryb = string.Empty;
            if (metodaAktualizacji == 2)
            {
                tryb = Globalization.Messages.MessageResourceManager.GetString("QUICK_ACTUALIZATION_TIP_HEADER");
            }
            else if (metodaAktualizacji == 3)
            {
                tryb = Globalization.Messages.MessageResourceManager.GetString("SUPPLEMENT_ACTUALIZATION_TIP_HEADER");
            }
            else
            {
                tryb = Globalization.Messages.MessageResourceManager.GetString("ACCURATE_ACTUALIZATION_TIP_HEADER");
            }

            // Elapsed time is measured from dataEksportu, so that field must be set when the
            // export starts; the milliseconds are formatted by GetTime for both the email and the
            // log.
            TimeSpan t = DateTime.Now - dataEksportu;
            string czas = ((long)t.TotalMilliseconds).GetTime();
            double seconds = Math.Round(t.TotalSeconds, 2);

            using (emow2s cDB = new emow2s(ConnStr))
            {
                // If no shop row matches IdUstawienia, FirstOrDefault gives null and the ToString
                // call throws; since this runs before the try, that exception reaches the caller
                // instead of being swallowed.
                string nazwaSklepu = cDB.sklepy.Where(w => w.s_Id == IdUstawienia).Select(s => s.s_Nazwa).FirstOrDefault().ToString();

                // Only rows for this shop and this package are loaded, so the report counts
                // products touched in this run rather than everything ever sent to the shop.
                List<produkty_sklep> produktySklepLista = cDB.produkty_sklep.Where(w => w.psk_Sklep == IdUstawienia && w.psk_Paczka == paczkaSK).ToList();

                try
                {
                    // Each shop row from this package is matched by symbol to the products built
                    // for the export; the update date is the shop row's. A row with no match still
                    // appears in the result, but then p is empty and FirstOrDefault() returns null,
                    // so reading Nazwa throws and the report is dropped by the empty catch below.
                    var z = produktySklepLista.GroupJoin(xProdukty, o => o.psk_Kod, p => p.Symbol, (o, p) => new
                    {
                        NazwaProduktu = p.FirstOrDefault().Nazwa,
                        Symbol = o.psk_Kod,
                        DataAktualizacji = o.psk_Modyfikacja
                    }).ToList();

                    // ToList never returns null, so the null test always passes; the branch really
                    // depends on having at least one joined row and on wyslijRaport.
                    if (z != null && z.Count() > 0 && wyslijRaport == true)
                    {
                        // SMTP credentials, host, port, SSL/TLS flags and recipient all come from
                        // the uSMTP settings object.
                        ixraLio.ERP.email mi = new ixraLio.ERP.email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, uSMTP.To, uSMTP.SMTPSSL, uSMTP.SMTPTLS, uSMTP.Port);
                        mi.Subject = string.Format("Aktualizacja {0} [{1}]", nazwaSklepu, tryb);

                        StringBuilder sb = new StringBuilder();
                        // Above 100 rows the body shows only the first 50 and the full list goes
                        // into a CSV attachment. For example, 150 rows give 50 table rows plus a
                        // 150-line CSV, while exactly 100 rows give a 100-row table and no
                        // attachment.
                        bool limitPrzekroczony = z.Count() > 100 ? true : false;
                        var takeZ100 = limitPrzekroczony ? z.Take(50).ToList() : z;

                        // The name combines the current timestamp with the shop name, spaces
                        // turned into hyphens, so "Sklep Glowny" becomes "Sklep-Glowny".
                        var fileName = string.Format("Rejestr_{0}_{1}.csv", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), nazwaSklepu.ToString().Replace(" ", "-"));

                        sb.Append("<div style = 'padding-top:20px;'>");
                        sb.Append("<div style = 'padding:5px;border:1px solid rgb(232, 232, 232);padding:10px;'>");
                        sb.Append("<p>");
                        sb.Append("<h2 style = 'color: rgb(13, 75, 143);font-family: Calibri, sans-serif;'>");
                        sb.Append("Raport z aktualizacji sklepu");
                        sb.Append(string.Format(" {0}", nazwaSklepu));
                        sb.Append("</h2></p>");
                        sb.Append("</div>");
                        sb.Append("<div style = 'padding:5px;border:1px solid rgb(232, 232, 232);padding:10px;margin-top:20px;'>");
                        // The count printed is the full joined total, not the number of table
                        // rows, so it can exceed what the truncated table shows.
                        sb.Append(string.Format("<p>Ilość zaktualizowanych produktów: <b>{0}</b></p>", z.Count()));
                        sb.Append(string.Format("<p>Czas: {0} ({1}) .</p>", czas, tryb));
                        sb.Append("<br/>");
                        if (limitPrzekroczony)
                        {
                            sb.Append(string.Format("<p>Ilość zaktualizowanych produktów: <b>{0}</b> </p><p> Produkty w załączniku ({1})</p>", z.Count(), fileName));
                        }
                        else
                        {
                            sb.Append(string.Format("<p> Ilość zaktualizowanych produktów: <b>{0}</b> </p>", z.Count()));
                        }
                        sb.Append("<table border=1 style='border-collapse: collapse'>");
                        sb.Append("<thead style='font-weight:bold; background-color:rgb(236, 242, 255);'><tr><td style = 'padding:3px;'>Lp.</td><td style = 'padding:3px;'>Nr Produktu</td><td style = 'padding:3px;'>Nazwa Produktu</td><td style = 'padding:3px;'>Data Aktualizacji</td></tr></thead>");
                        sb.Append("<tbody style='background-color:white;'>");
                        // The counter drives row striping: even rows are white and odd rows use
                        // the light blue background.
                        int zmienna = 0;
                        foreach (var item in takeZ100)
                        {
                            string trClass = zmienna % 2 == 0 ? "<tr style='background-color:white;'>" : "<tr style = 'background-color:#E1E5F4;'>";
                            sb.AppendLine(string.Format("{0}<td style = 'padding:5px;text-align:center'>{1}</td><td style='padding:5px'>{2}</td><td style='padding:5px'>{3}</td></tr>", trClass, item.Symbol, item.NazwaProduktu, item.DataAktualizacji));
                            zmienna++;
                        }
                        sb.Append("</tbody></table>");
                        sb.Append("</div>");
                        sb.Append("</div>");

                        mi.isHTML = true;
                        mi.HTML = sb.ToString();
                        // uAttach stays null unless the limit was exceeded, so short reports are
                        // sent with a null attachment argument.
                        ixraLio.ERP.email.AttachFile uAttach = null;
                        if (limitPrzekroczony)
                        {
                            // The CSV is semicolon-separated: a header line, one summary line, a
                            // count line, a column line, one line per product, then an end marker.
                            StringBuilder csv = new StringBuilder();

                            csv.Append("Sklep");
                            csv.Append(";");
                            csv.Append("Data");
                            csv.Append(";");
                            csv.Append("Ilość");
                            csv.Append(";");
                            csv.Append("Czas");
                            csv.Append(";");
                            csv.Append("Tryb;Data raportu\n");
                            // This and the next Append form one summary line of six fields that
                            // match the six header names above: shop, date, count, time, mode and
                            // report timestamp.
                            csv.Append(string.Format("{0};{1};", nazwaSklepu, DateTime.Now.ToString("yyyy-MM-dd")));
                            csv.Append(string.Format("{0};{1};{2};{3}\n", z.Count(), czas, tryb, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                            csv.Append(string.Format("Produktów zaaktualizowanych: {0}", z.Count()));
                            csv.Append("\nId;Nazwa;Date\n");

                            foreach (var item in z)
                            {
                                csv.AppendLine(string.Format("{0};{1};{2}", item.Symbol, item.NazwaProduktu, item.DataAktualizacji));
                            }

                            csv.Append("\n");
                            csv.Append("Koniec raportu");
                            csv.Append(";");

                            // The text is stored as UTF-8 bytes, so Polish characters in names and
                            // headers keep their encoding in the attachment.
                            uAttach = new ixraLio.ERP.email.AttachFile
                            {
                                Content = Encoding.UTF8.GetBytes(csv.ToString()),
                                FileName = fileName
                            };
                        }

                        // The message goes to the configured uSMTP.To address whether or not an
                        // attachment was built.
                        mi.Send(uSMTP.To, uAttach);
                    }
                    else if (z != null && z.Count() > 0 && wyslijRaport == false && evLog != null)
                    {
                        // The entry records the product count and the formatted time, and passes
                        // the mode label as the second argument.
                        evLog.WriteEntry(string.Format("{0} zaktualizowanych produktów w czasie: [{1}]", z.Count(), czas), tryb, EventType.Log);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Static worker routine that sends stock rows for shop _sklepId. Nothing is sent unless
        /// the service reports multiple warehouses, and in that case Czysc runs first. produkty
        /// accumulates every row and is passed by ref, while xProdukty holds only the current
        /// batch.
        /// </summary>
        public static void ExportStany(BackgroundWorker bw,
                                       List<ExportWarehouse> xStany,
                                       int _sklepId,
                                       string ConnStr,
                                       Webserwis Webserwis,
                                       Produkty Produkty)
        {
            ixraLio.Eksport.stany ws = null;
            ixraLio.ERP.wyslij.stany.produkty produkty = null;

            try
            {
                // The service uses the connection returned by Form1.GetConnStr(10), while the
                // error log below uses the ConnStr parameter.
                ws = new ixraLio.Eksport.stany("console", _sklepId, Webserwis, Produkty, Form1.GetConnStr(10), null);

                if (ws.IsManyWarehouse())
                {
                    produkty = new ixraLio.ERP.wyslij.stany.produkty();
                    ws.Czysc();

                    ixraLio.ERP.wyslij.stany.produkty xProdukty = new ixraLio.ERP.wyslij.stany.produkty();
                    int i = 1;
                    int szt = xStany.Count;
                    // Cancellation only breaks the loop; rows already gathered in xProdukty are
                    // still sent by the check after it.
                    foreach (var x in xStany)
                    {
                        if (bw.CancellationPending)
                        {
                            break;
                        }

                        var p = new ixraLio.ERP.wyslij.stany.produkt();

                        p.Id = x.Id.ToString();
                        p.Magazyn = x.Magazyn.ToString();
                        // A missing stock quantity is sent as zero.
                        p.Ilosc = x.Stan.GetValueOrDefault(0);
                        p.Mag_Glowny = x.Mag_Glowny;
                        p.Cena = x.Cena.ToString();
                        p.NazwaMagazynu = x.MagazynNazwa;
                        p.Symbol = x.Symbol.ToString();
                        p.IdSklepu = x.SklepId.ToString();
                        xProdukty.Produkty.Add(p);
                        // The same produkt instance goes into both collections, so the running
                        // total and the batch share objects.
                        produkty.Produkty.Add(p);
                        p = null;

                        // Because i starts at 1, a batch leaves at every 200th row. With 450 rows,
                        // sends happen at rows 200 and 400, and the last 50 go after the loop.
                        // produkty is passed by ref, so Export may replace the caller's reference.
                        if (i % 200 == 0)
                        {
                            ws.Export(ref produkty, xProdukty);
                            // Only the batch is cleared; produkty keeps growing for the whole run.
                            xProdukty.Produkty.Clear();
                        }

                        // ReportProgress throws InvalidOperationException when the worker does not
                        // report progress; that exception would be caught below and logged. i is
                        // passed as the progress value, not a percentage.
                        bw.ReportProgress(i, string.Format("Przygotowuje stany [{0}] z [{1}] elementów", i, szt));

                        i++;
                    }

                    if (xProdukty.Produkty.Count > 0)
                    {
                        ws.Export(ref produkty, xProdukty);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the event log and not rethrown, so the caller sees a
                // normal return after a failure.
                ixraLio.objekty.EventLog ev = new ixraLio.objekty.EventLog(ConnStr);
                ev.WriteEntry("Wyjątek: " + ex.Message, EventLogEntryType.Error);
            }
            finally
            {
                produkty = null;
                ws = null;
            }
        }

        /// <summary>
        /// Opens the image-import dialog modally, passing the current shop, company and product
        /// warehouse.
        /// </summary>
        private void dodajObrazkiZFolderuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            w_nowezdjecia w = new w_nowezdjecia(ConnStr);
            w.SklepId = IdUstawienia;
            w.FirmaId = FirmaId;
            w.idMagazynu = uProdukty.MagProd;
            w.evLog = evLog;
            w.ShowDialog();
        }

        /// <summary>
        /// Returns without a message when an import is already running. It sets typImportu to 1 and
        /// disables the export button before the file dialog opens. The worker starts only after a
        /// file is chosen, and it reads the path from plikImportu.
        /// </summary>
        private void dodajDaneZPlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bWimport.IsBusy)
                return;
            typImportu = 1;
            butExport.Enabled = false;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Pliki CSV (*.csv)|*.csv";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // errMsg is cleared so the import run starts without a previous error message.
                errMsg = string.Empty;
                plikImportu = ofd.FileName;
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                bWimport.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Shares bwZaznacz with the mark handler below; zaznaczProdukty = false makes the worker
        /// clear the export flag on every loaded product.
        /// </summary>
        private void odznaczDoEksportuToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (!bwZaznacz.IsBusy)
            {
                radWaitingBar1.Text = Globalization.Messages.MessageResourceManager.GetString("GEN_MARKIN_PRODUCT");
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                zaznaczProdukty = false;
                bwZaznacz.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, Globalization.Messages.MessageResourceManager.GetString("UPLOAD_IS_IN_PROGRESS"), Globalization.Messages.MessageResourceManager.GetString("TITTLE_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same flow as the unmark handler, but zaznaczProdukty = true sets the export flag on
        /// every product.
        /// </summary>
        private void zaznaczDoEksportuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bwZaznacz.IsBusy)
            {
                radWaitingBar1.Text = Globalization.Messages.MessageResourceManager.GetString("GEN_MARKIN_PRODUCT");
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                zaznaczProdukty = true;
                bwZaznacz.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, Globalization.Messages.MessageResourceManager.GetString("UPLOAD_IS_IN_PROGRESS"), Globalization.Messages.MessageResourceManager.GetString("TITTLE_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs the product load with wymusPrzetwarzanieAtrybutow set. GetParametry runs on the UI
        /// thread before the worker starts, so the worker sees fresh settings.
        /// </summary>
        private void sprawdźAtrybutyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bWload.IsBusy)
            {
                radWaitingBar1.Text = Globalization.Messages.MessageResourceManager.GetString("GEN_UPDATE_PRDUCTS");
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                GetParametry();
                wymusPrzetwarzanieAtrybutow = true;
                bWload.RunWorkerAsync();

            }
            else
            {
                MessageBox.Show(this, Globalization.Messages.MessageResourceManager.GetString("UPLOAD_IS_IN_PROGRESS"), Globalization.Messages.MessageResourceManager.GetString("TITTLE_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets both uProdukty.Aktualizacja and metodaAktualizacji to 1; the latter later selects
        /// the accurate label in WyslijRaport.
        /// </summary>
        private void dokładnaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bWload.IsBusy)
            {
                radWaitingBar1.Text = Globalization.Messages.MessageResourceManager.GetString("GEN_UPDATE_PRDUCTS");
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                GetParametry();
                uProdukty.Aktualizacja = 1;
                metodaAktualizacji = 1;
                bWload.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, Globalization.Messages.MessageResourceManager.GetString("UPLOAD_IS_IN_PROGRESS"), Globalization.Messages.MessageResourceManager.GetString("TITTLE_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reuses the bWload worker with kasujInfoOsklepie set to KasujInfoOsklepie; no update
        /// method is changed here.
        /// </summary>
        private void skasujInformacjęOProduktachWSklepieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bWload.IsBusy)
            {
                radWaitingBar1.Text = Globalization.Messages.MessageResourceManager.GetString("GEN_UPDATE_PRDUCTS");
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                GetParametry();
                kasujInfoOsklepie = WhatDelete.KasujInfoOsklepie;
                bWload.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, Globalization.Messages.MessageResourceManager.GetString("UPLOAD_IS_IN_PROGRESS"), Globalization.Messages.MessageResourceManager.GetString("TITTLE_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Mode 3 makes WyslijRaport use the supplement header.
        /// </summary>
        private void przyrostowaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bWload.IsBusy)
            {
                radWaitingBar1.Text = Globalization.Messages.MessageResourceManager.GetString("GEN_UPDATE_PRDUCTS");
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                GetParametry();
                uProdukty.Aktualizacja = 3;
                metodaAktualizacji = 3;
                bWload.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, Globalization.Messages.MessageResourceManager.GetString("UPLOAD_IS_IN_PROGRESS"), Globalization.Messages.MessageResourceManager.GetString("TITTLE_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Mode 2 makes WyslijRaport use the quick header.
        /// </summary>
        private void szybkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bWload.IsBusy)
            {
                radWaitingBar1.Text = Globalization.Messages.MessageResourceManager.GetString("GEN_UPDATE_PRDUCTS");
                radWaitingBar1.AssociatedControl = panel;
                radWaitingBar1.StartWaiting();
                GetParametry();
                uProdukty.Aktualizacja = 2;
                metodaAktualizacji = 2;
                bWload.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, Globalization.Messages.MessageResourceManager.GetString("UPLOAD_IS_IN_PROGRESS"), Globalization.Messages.MessageResourceManager.GetString("TITTLE_INFO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs on the worker thread. After a 1.5-second pause, it sets Eksport on every item in
        /// lProdukty to the value chosen by the menu handler. It reports no progress, so the
        /// waiting bar runs until the worker completes.
        /// </summary>
        private void bwZaznacz_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = 0;
            int szt = lProdukty.Count;

            Thread.Sleep(1500);
            {
                foreach (var item in lProdukty)
                {
                    item.Eksport = zaznaczProdukty;
                    i++;
                }
            }
        }

        private void bwZaznacz_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
    }
}
