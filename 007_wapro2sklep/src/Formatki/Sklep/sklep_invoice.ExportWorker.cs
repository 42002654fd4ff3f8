/*
 * Handles the background side of exporting shop invoices and what the form does around it. A
 * BackgroundWorker runs export, reports progress as a count of processed invoices, and on
 * completion either opens the report form or, in background mode, closes itself. Invoices are
 * mailed as PDF attachments, and order messages are handed to the export library with the FTP
 * settings. The uSMTP, uFTP and flag fields set on the form are shared by these handlers. The grid
 * handlers toggle the Import flag on every row and limit copying to a single cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Linq;
using System.Xml.Serialization;
using calbetro.Connection;
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.ERP;
using System.Windows.Forms;
using wapro2sklep.Properties;
using Telerik.WinControls.Data;
using System.Transactions;
using Telerik.WinControls.UI;
using DocumentFormat.OpenXml;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class sklep_invoice : RadForm
    {
        /// <summary>
        /// Builds a plain-text mail from the uSMTP settings and sends it with the PDF attached as
        /// Faktura.pdf. It returns false with the mail object's error text on failure. On success
        /// errMsg becomes the status text "Wysłano", so callers can show errMsg either way.
        /// </summary>
        private bool SendEmail(byte[] attachment, string faktura, decimal sum, string waluta, string email, ref string errMsg)
        {
            email uMail =
                new email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, uSMTP.To, uSMTP.SMTPSSL, uSMTP.SMTPTLS,
                          uSMTP.Port);

            uMail.Subject = "Faktura nr " + faktura;
            uMail.isHTML = false;
            // The amount is formatted as a plain number, and the currency code is appended after it.
            uMail.Body = string.Format("Dziękujemy za zakupy!\r\n\r\nFaktura VAT o nr: {0}, na kwotę: {1} {2} znajduje się w załączniku.\r\nProsimy o dokonanie płatności tak szybko jak jest to możliwe.", faktura, sum.ToString("N2"), waluta);
            // The signature and its separator line are added only when a signature is configured.
            if (!string.IsNullOrEmpty(uSMTP.Signature))
            {
                uMail.Body += System.Environment.NewLine;
                uMail.Body += "****************************";
                uMail.Body += System.Environment.NewLine;
                uMail.Body += uSMTP.Signature;
            }

            if (!uMail.Send(email, new email.AttachFile { FileName = "Faktura.pdf", Content = attachment }))
            {
                errMsg = uMail.ErrMsg;
                return false;
            }

            errMsg = "Wysłano";
            return true;
        }

        /// <summary>
        /// Runs on the worker thread, so export must touch UI controls only through the worker's
        /// progress and completion events.
        /// </summary>
        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            export(worker);
        }

        /// <summary>
        /// Sends the invoice through the export library together with the FTP connection settings.
        /// Any exception it throws is caught and reported as false, so callers cannot tell an
        /// exception from an ordinary refusal.
        /// </summary>
        public bool makeOrderMsg(InputInvoice input)
        {
            bool createmsg = false;
            try
            {
                createmsg = new ixraLio.Eksport.zamowienia(emo.Context.API.Front.Program.SklepContext, IdUstawienia, uWebserwis, uProdukty, ConnStrEmo).SetInvoice(input, new inputFTP
                {
                    Host = uFTP.Host,
                    Pwd = uFTP.Pwd,
                    User = uFTP.User,
                    Type = uFTP.Type,
                    Port = uFTP.Port,
                    Passive = uFTP.Pasive
                });
            }
            catch (Exception)
            {
                createmsg = false;
            }

            return createmsg;
        }

        /// <summary>
        /// ProgressPercentage holds the number of invoices processed so far, not a percentage. It
        /// is turned into a percent of xInvoice.Count(); for example, 3 of 8 gives 3/8*100 = 37.50
        /// %.
        /// </summary>
        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            decimal proc = 0;
            int licznik = xInvoice.Count();
            // With no invoices the division is skipped and the bar text stays as it was.
            if (licznik > 0)
            {
                proc = Math.Round(((decimal)e.ProgressPercentage / licznik) * 100, 2);
                this.radWaitingBar1.Text = string.Format(@"Trwa eksport: {0} %", proc);
                radWaitingBar1.ShowText = true;
            }
        }

        /// <summary>
        /// Sends an HTML table with one row per report entry to the configured recipient. A send
        /// failure goes to the event log when one exists and never throws.
        /// </summary>
        private void SendRaport(List<Raport> report)
        {
            email uMail =
                new email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, uSMTP.To, uSMTP.SMTPSSL, uSMTP.SMTPTLS,
                          uSMTP.Port);

            uMail.Subject = @"Raport Exportu faktur do zewnętrznego systemu";
            uMail.isHTML = true;

            string content = @"<br/><table border=""1"">";
            content += string.Format(@"<tr style=""color:#ffffff; background-color: #2950b2;"">{0}</tr>",
                @"<td>Id</td><td>Faktura</td><td>Klient</td><td>Komunikat</td><td>Status</td><td>Sklep</td>");
            // The status cell is filled with a fixed colour code, used both as its text and as its
            // background.
            foreach (Raport line in report)
            {
                content +=
                    string.Format(
                        @"<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td style=""color:#ffffff; background-color: {4};"">{4}</td><td>{5}</td></tr>",
                        line.Id, line.Faktura, line.Klient, line.Komunikat, @"#2950b2", line.Sklep);
            }

            content += @"</table>";
            uMail.HTML = content;
            if (!uMail.Send(uSMTP.To, null))
            {
                if (evLog != null)
                {
                    evLog.WriteEntry(@"ERROR: Wysyłanie raportu EMAIL: " + uMail.ErrMsg, EventType.Error);
                }
            }
        }

        /// <summary>
        /// Runs back on the UI thread after export returns, whether it finished or was stopped.
        /// </summary>
        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The report window is shown and the grid is cleared only after a full run in
            // interactive mode. The Import flags are then reset so a new export starts with
            // nothing selected.
            if (!przerwij && !wTle)
            {

                s_zam_rap uRaport = new s_zam_rap
                {
                    xReportInvoice = xReport.Select(ConvertToReport).ToList(),
                };
                uRaport.MdiParent = this.MdiParent;
                uRaport.Show();

                dGVzam.DataSource = null;
                dGVzam.Rows.Clear();
                foreach (Viewer xaxa in xViewer)
                {
                    xaxa.Import = false;
                }
            }

            // These control resets run in every case, so the form can start another export
            // afterwards.
            butExport.Enabled = true;
            butPrzerwa.Enabled = false;
            radWaitingBar1.StopWaiting();
            radWaitingBar1.Visible = false;

            // In background mode nobody is watching the form, so it closes as soon as the export
            // finishes; it is enabled again first (the load disabled it), as a disabled form
            // ignores Close under Mono.
            if (wTle)
            {
                Enabled = true;
                Close();
            }

        }

        /// <summary>
        /// After the Import flags change, the grid is bound to a new BindingSource so that it shows
        /// the new values.
        /// </summary>
        private void zaznaczWszystkieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Viewer xaxa in xViewer)
            {
                xaxa.Import = true;
            }

            var bind = new BindingSource();
            bind.DataSource = xViewer;
            dGVzam.DataSource = bind;
        }

        private void odznaczWszystkieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Viewer xaxa in xViewer)
            {
                xaxa.Import = false;
            }

            var bind = new BindingSource();
            bind.DataSource = xViewer;
            dGVzam.DataSource = bind;
        }

        /// <summary>
        /// Replaces the grid's default copy, which could copy whole rows, with copying only the
        /// current cell's text. Nothing is copied when the cell is empty.
        /// </summary>
        private void dGVzam_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;

            if (dGVzam.CurrentCell?.Value != null)
            {
                Clipboard.SetText(dGVzam.CurrentCell.Value.ToString());
            }
        }

        /// <summary>
        /// Frees the designer components only on an explicit dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
