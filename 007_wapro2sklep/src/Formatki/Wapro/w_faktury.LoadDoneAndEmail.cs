/*
 * Finishes the background load of documents and drives the follow-up export and e-mailing. When
 * loading completes, the loaded documents are bound to the grid sorted by DocId and the status
 * strip shows either a ready message or the load error. In background mode (wTle) the form then
 * locks itself and starts the export worker, or closes if nothing was loaded. The export worker
 * hands itself to Export. SendEmail builds a plain-text message from the uSMTP settings, attaches
 * a PDF and reports the outcome through a ref string.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using calbetro.Connection;
using bralaVik.Helpers;
using OpenXmlDocument = DocumentFormat.OpenXml.Wordprocessing.Document;
using bralaVik.Rejestry;
using System.ServiceProcess;
using Microsoft.Win32.TaskScheduler;
using System.Diagnostics;
using System.Security.Policy;
using System.Net.Mail;
using System.Net.Http;
using Telerik.Windows.Documents.Spreadsheet.Model;
using ixraLio.ERP;
using static wapro2sklep.Formatki.Wapro.w_faktury;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_faktury : RadForm
    {
        /// <summary>
        /// Runs on the UI thread after loading, so controls may be touched here; any exception goes
        /// to the status label and, if evLog exists, to the event log.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                tSPBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;

                dGVzam.DataSource = lDocuments.OrderBy(x => x.DocId);
                if (errMsg == String.Empty)
                {
                    tSSLabel.Text = "Gotowy...";
                }
                else
                {
                    tSSLabel.Text = errMsg;
                }

                foreach (GridViewDataColumn item in dGVzam.Columns)
                {
                    // Filtering waits 1000 ms after typing stops before it applies.
                    item.AutoFilterDelay = 1000;
                }

                if (wTle)
                {
                    przerwij = false;
                    // A range of 1 to Count matches the first ReportProgress(1) call; for example,
                    // 5 documents give a range of 1–5.
                    tSPBar.Maximum = lDocuments.Count;
                    tSPBar.Minimum = 1;
                    tSSLabel.Text = "Eksport do xml...";
                    // The form stays disabled during the export so the user cannot act on it.
                    this.Enabled = false;
                    if (lDocuments.Count > 0)
                    {
                        bWexport.ReportProgress(1, "Eksport do xml...");
                        bWexport.RunWorkerAsync();
                    }
                    else
                    {
                        // With nothing to export, the form closes at once.
                        Close();
                    }
                }

            }
            catch (Exception ex)
            {
                tSSLabel.Text = ex.Message;
                if (evLog != null)
                {
                    evLog.WriteEntry(String.Format("Błąd wczytania.\r\nBłąd: {0}\r\n{1}", ex.Message, Environment.NewLine, ex.StackTrace), EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// The ref parameter shadows the errMsg field. On success it is set to "OK"; on failure it
        /// holds the mailer's error and the method returns false.
        /// </summary>
        private bool SendEmail(byte[] attachment, string faktura, decimal sum, string waluta, string email, ref string errMsg)
        {
            ixraLio.ERP.email emoMail = new ixraLio.ERP.email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, uSMTP.To, uSMTP.SMTPSSL, uSMTP.SMTPTLS, uSMTP.Port);
            emoMail.Subject = "Faktura " + faktura;
            emoMail.isHTML = false;
            // The sum has two decimals and the currency follows with no space, e.g. 123.4 and PLN
            // give 123.40PLN.
            emoMail.Body =   String.Format("Szanowny Kliencie!\r\nFaktura {0} o wartości {1}{2} spełnia wymogi.\r\nW załączeniu dokument PDF.", faktura, sum.ToString("0.00"), waluta);

            if (!String.IsNullOrEmpty(uSMTP.Signature))
            {
                emoMail.Body += Environment.NewLine;
                emoMail.Body += "---";
                emoMail.Body += Environment.NewLine;
                emoMail.Body += uSMTP.Signature;
            }

            // The attachment is named faktura.pdf whatever the invoice number.
            var att = new ixraLio.ERP.email.AttachFile() { FileName = "faktura.pdf", Content = attachment };
            if (!emoMail.Send(email, att))
            {
                errMsg = emoMail.ErrMsg;
                return false;
            }
            errMsg = "OK";
            return true;
        }

        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            Export((BackgroundWorker)sender);
        }
    }
}
