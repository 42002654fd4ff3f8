/*
 * Static helpers on the shop order form that report on and record the results of an order
 * synchronization run. SendRaport turns a list of per-order results into an HTML e-mail, and for
 * longer lists it also attaches a full HTML report. Loguj appends text to a per-day log file and
 * deletes old log files as it goes. SetVies, SetPaczka and SetStatus each open their own database
 * context from the given connection string, change one field of the stored order found by its shop
 * id, add a row to the log table, and return false if any exception occurs. None of them use
 * instance state, so they can be called without a form being open.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using bralaVik.web;
using System.IO;
using System.Net;
using zamowienia = wapro2sklep.model.zamowienia;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : RadForm
    {
        /// <summary>
        /// Sends the synchronization summary only when the SMTP settings are complete; otherwise it
        /// writes an error to the event log. evLog may be null, and every log call guards for that.
        /// The report list is read twice, once for the mail body and once for the optional
        /// attachment, so it must not change during the call.
        /// </summary>
        public static void SendRaport(List<ReportViewModel> report, SMTP uSMTP, EventLogHelper evLog)
        {
            // Each of these SMTP fields must be non-blank and the port must be positive before a
            // mail object is built. A missing field goes to the else branch, which logs and sends
            // nothing.
            if (!string.IsNullOrWhiteSpace(uSMTP.Pwd)
                        && !string.IsNullOrWhiteSpace(uSMTP.User)
                        && !string.IsNullOrWhiteSpace(uSMTP.Mail)
                        && !string.IsNullOrWhiteSpace(uSMTP.Host)
                        && !string.IsNullOrWhiteSpace(uSMTP.To)
                        && uSMTP.Port > 0)
            {
                ixraLio.ERP.email emailRaport = new ixraLio.ERP.email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, uSMTP.To, uSMTP.SMTPSSL, uSMTP.SMTPTLS, uSMTP.Port);
                emailRaport.Subject = string.Format("Raport z synchronizacji zamówień sklepu - {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                emailRaport.isHTML = true;

                // A failed entry counts as an error, so these two counts always add up to
                // report.Count.
                var countOk = report.Count(e => e.Transakcja == true);
                var countErr = report.Count(e => e.Transakcja == false);

                // Lists with more than 20 entries get an attachment, and the body then shows at
                // most the first 50. For example, 30 entries gives an attachment and all 30 rows
                // in the body. 80 entries gives 50 rows in the body and all 80 in the attachment.
                // 20 entries gives no attachment and 20 rows in the body.
                var isAttach = report.Count > 20;
                var reportList = isAttach ? report.Take(50).ToList() : report;

                // The hour and minute are joined with an underscore because colons are not allowed
                // in Windows file names. The same name is shown in the body text and used for the
                // attachment.
                string fileWithError = string.Format("raport{0}.html", DateTime.Now.ToString("yyyy-MM-dd HH_mm"));

                StringBuilder htmlMail = new StringBuilder();
                htmlMail.Append("<html>");
                htmlMail.Append("<head>");
                htmlMail.Append("<link rel='stylesheet' href='https://cdnjs.cloudflare.com/ajax/libs/bootstrap/3.3.5/css/bootstrap.min.css'>");
                htmlMail.Append("<style>"
                    + ".menu { overflow: hidden; background-color: #15b08b; display:float; section: left; }"
                    + ".menu a { background-color: #15b08b; color: white; padding: 8px 16px; text-decoration: none; }"
                    + ".menu a:hover {background-color: #333; color: white; cursor: default; }"
                    + ".menu a:active {background-color: #15b08b; color: white; }"
                    + ".menu-right-s { display: flex; justify-content: space-between; align-items: center; padding: 4px 16px; }"
                    + ".menu-time { color: white; }"
                    + ".header { background-color: #0513c2; padding: 10px; color: white; }"
                    + ".content { padding: 20px; }"
                    + ".footer { background-color: #030863; padding: 10px; color: white; font-size: 12px; }"
                    + "</style>");
                htmlMail.Append("</head>");
                htmlMail.Append("<body>"
                    + "<div class='menu'>"
                    + "   <div class='menu-right-s'>");
                htmlMail.Append(string.Format(" <a href='#' id='email-time'>{0}</a>"
                    + " <a class='menu-time' id='report-time'>{0}</a>", DateTime.Now.ToString("yyyy-MM-dd HH:mm")));
                htmlMail.Append(" </div>"
                    + "</div>");
                htmlMail.Append("<div class='header'>"
                    + "<h2>Raport z synchronizacji zamówień sklepu</h2>"
                    + "</div>");
                htmlMail.Append("<div class='content'>"
                    + "<h4>Informacje podstawowe</h4>");
                // These header lines always use the counts from the full report, even when the
                // table below is cut down to 50 rows.
                htmlMail.Append(string.Format("<p><strong>Raport dotyczy:</strong> transakcji {0} </p>", report.Count));
                htmlMail.Append("<p><strong>zakończonych statusem:</strong>");
                htmlMail.Append(string.Format(" ok ({0})</p>", countOk));
                htmlMail.Append("<p><strong>zakończonych statusem:</strong>");
                htmlMail.Append(string.Format(" błąd ({0})", countErr));
                htmlMail.Append("</p>");

                if (isAttach)
                {
                    htmlMail.Append(string.Format("<p><strong>Lista pierwszych 50 z {0} transakcji</strong> (pełna lista w załączniku {1}):</p>", report.Count, fileWithError));
                }
                else
                {
                    htmlMail.Append(string.Format("<p><strong>Lista</strong> {0} transakcji:</p>", report.Count));
                }

                htmlMail.Append("<table class='table table-striped'>");
                htmlMail.Append("<thead>"
                    + "<th scope='col'>Status</th>"
                    + "<th scope='col'>Id sklepu</th>"
                    + "<th scope='col'>Dokument ERP</th>"
                    + "<th scope='col'>Kupujący</th>"
                    + "<th scope='col'>Wiadomość</th>"
                    + "</thead>");
                htmlMail.Append("<tbody>");
                // Tracks the row position only so that neighbouring rows can alternate colour.
                var i = 0;
                foreach (ReportViewModel item in reportList)
                {
                    // Successful rows alternate between success and info, and failed rows between
                    // danger and warning. For example, an ok entry at index 0 gets table-success
                    // and one at index 1 gets table-info.
                    var iClass = item.Transakcja ? (i % 2 == 0 ? "success" : "info") : (i % 2 == 0 ? "danger" : "warning");
                    var iStatus = item.Transakcja ? $"ok" : $"błąd";

                    // Placeholder {5}, the status, is placed in the first cell to match the Status
                    // column header. The other values are HTML-encoded, so characters such as < or
                    // & in shop data cannot break the table markup.
                    htmlMail.AppendLine(string.Format(
                                    @"<tr class='table-{0}'>
                                        <td>{5}</td>
                                        <td>{1}</td>
                                        <td>{2}</td>
                                        <td>{3}</td>
                                        <td>{4}</td>
                                        </tr>",
                                        iClass,
                                        WebUtility.HtmlEncode(Convert.ToString(item.Id)),
                                        WebUtility.HtmlEncode(Convert.ToString(item.Zamowienie)),
                                        WebUtility.HtmlEncode(Convert.ToString(item.Klient)),
                                        WebUtility.HtmlEncode(Convert.ToString(item.Komunikat)),
                                        iStatus));
                    i++;
                }
                htmlMail.Append("</tbody>"
                    + "</table>"
                    + "</div>");
                htmlMail.Append("<div class='footer'>"
                    + "<p>Dodatkowe informacje można uzyskać, sprawdzając dziennik zdarzeń na serwerze lub przeglądając szczegółowe raporty w systemie.</p>"
                    + "</div>");
                htmlMail.Append("</body>"
                    + "</html>");
                // The body is final at this point; the attachment built below does not change it.
                emailRaport.HTML = htmlMail.ToString();

                // Stays null when no attachment is needed, and Send is then called with null.
                ixraLio.ERP.email.AttachFile Attach = null;

                if (isAttach)
                {
                    // The attachment repeats the page layout but lists every entry of the report,
                    // not the cut-down list. Rows use one colour per status, without alternation.
                    StringBuilder tmpHtmlAttach = new StringBuilder();
                    tmpHtmlAttach.Append("<html>");
                    tmpHtmlAttach.Append("<head>");
                    tmpHtmlAttach.Append("<link rel='stylesheet' href='https://cdnjs.cloudflare.com/ajax/libs/bootstrap/3.3.5/css/bootstrap.min.css'>");
                    tmpHtmlAttach.Append("<style>");
                    tmpHtmlAttach.Append(".menu { overflow: hidden; background-color: #15b08b; display:float; section: left; }");
                    tmpHtmlAttach.Append(".menu a { background-color: #15b08b; color: white; padding: 8px 16px; text-decoration: none; }");
                    tmpHtmlAttach.Append(".menu a:hover {background-color: #333; color: white; cursor: default; }");
                    tmpHtmlAttach.Append(".menu a:active {background-color: #15b08b; color: white; }");
                    tmpHtmlAttach.Append(".menu-right-s { display: flex; justify-content: space-between; align-items: center; padding: 4px 16px; }");
                    tmpHtmlAttach.Append(".menu-time { color: white; }");
                    tmpHtmlAttach.Append(".header { background-color: #0513c2; padding: 10px; color: white; }");
                    tmpHtmlAttach.Append(".content { padding: 20px; }");
                    tmpHtmlAttach.Append("</style>");
                    tmpHtmlAttach.Append("</head>");
                    tmpHtmlAttach.Append("<body>"
                        + " <div class='menu'>"
                        + "   <div class='menu-right-s'>");
                    tmpHtmlAttach.Append(string.Format(" <span id='email-time'>{0}</span>", DateTime.Now.ToString("yyyy-MM-dd HH:mm")));
                    tmpHtmlAttach.Append(string.Format(" <span class='menu-time' id='report-time'></span>"
                        + " </div>"
                        + "</div>"
                        + "   <div class='header'>"
                        + "      <h2>Raport z synchronizacji zamówień sklepu</h2>"
                        + "   </div>"
                        + "   <div class='content'>"
                        + "      <h4>Informacje podstawowe</h4>"
                        + "      <p><strong>Raport dotyczy:</strong> transakcji {0} </p>"
                        + "      <p><strong>zakończonych statusem:</strong> ok ({1})</p>"
                        + "      <p><strong>zakończonych statusem:</strong> błąd ({2})</p>", report.Count, countOk, countErr));
                    tmpHtmlAttach.Append(string.Format("    <p><strong>Lista</strong> {0} transakcji:</p>"
                        + " <table class='table table-striped'>"
                        + "    <thead>"
                        + "         <th scope='col'>Status</th>"
                        + "         <th scope='col'> Id sklepu </th>"
                        + "         <th scope='col'>Dokument ERP</th>"
                        + "         <th scope='col'>Kupujący</th>"
                        + "         <th scope='col'>Wiadomość</th>"
                        + "    </thead>", report.Count));
                    tmpHtmlAttach.Append("    <tbody>");

                    foreach (var item in report)
                    {
                        var iStatus = item.Transakcja ? $"ok" : $"błąd";
                        var iClass = item.Transakcja ? "success" : "danger";

                        tmpHtmlAttach.AppendLine(string.Format(
                                        @"        <tr class='table-{0}'>
                                        <td>{5}</td>
                                        <td>{1}</td>
                                        <td>{2}</td>
                                        <td>{3}</td>
                                        <td>{4}</td>
                                        </tr>", iClass,
                                        WebUtility.HtmlEncode(Convert.ToString(item.Id)),
                                        WebUtility.HtmlEncode(Convert.ToString(item.Zamowienie)),
                                        WebUtility.HtmlEncode(Convert.ToString(item.Klient)),
                                        WebUtility.HtmlEncode(Convert.ToString(item.Komunikat)),
                                        iStatus));
                    }
                    tmpHtmlAttach.Append(" </tbody>"
                        + " </table>");
                    tmpHtmlAttach.Append("   </div>");
                    tmpHtmlAttach.Append(" </body>"
                        + "</html>");
                    // The attachment content is the UTF-8 encoding of the page, so the Polish
                    // characters in the headers and data survive.
                    Attach = new ixraLio.ERP.email.AttachFile()
                    {
                        Content = Encoding.UTF8.GetBytes(tmpHtmlAttach.ToString()),
                        FileName = fileWithError
                    };
                }

                // Send reports failure through its return value and ErrMsg rather than by throwing
                // here, so a failed send only produces an event log entry.
                if (!emailRaport.Send(uSMTP.To, Attach))
                {
                    evLog?.WriteEntry("Nie można wysłać wiadomości: " + emailRaport.ErrMsg, EventLogEntryType.Error);
                }
            }
            else
            {
                evLog?.WriteEntry("Prośba o wysłanie maila - nie wszystkie dane są uzupełnione.", EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Does nothing when order reporting is switched off in the product settings. Otherwise it
        /// makes sure the log folder exists under the machine-wide application data folder, removes
        /// old .txt logs, and appends the message to the current day's file.
        /// </summary>
        public static void Loguj(string tresc, Produkty uProdukty)
        {
            if (!uProdukty.WylaczRaportZamowien)
            {
                var now = DateTime.Now;
                var fPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"WAPRO2SKLEP");
                // Each level is created separately, the parent folder first and then its Log
                // subfolder.
                if (!Directory.Exists(fPath))
                {
                    Directory.CreateDirectory(fPath);
                }

                fPath = Path.Combine(fPath, @"Log");
                if (!Directory.Exists(fPath))
                {
                    Directory.CreateDirectory(fPath);
                }

                DirectoryInfo di = new DirectoryInfo(fPath);
                var lFiles = di.GetFiles("*.txt");
                // Files are compared by calendar date, not exact time. On a given day, any .txt
                // file created three or more days earlier is deleted, so the current day's file
                // and the two days before it remain.
                DateTime rDate = DateTime.Now.AddDays(-3);
                foreach (FileInfo file in lFiles.Where(f => ((DateTime)f.CreationTime).Date <= rDate.Date))
                {
                    // A file that cannot be deleted, for example one still open, is skipped so
                    // that logging still goes ahead.
                    try { file.Delete(); }
                    catch { }
                }

                // One file per calendar day, named log followed by the year-month-day date. Every
                // call on the same day appends to it.
                var fPathFile = string.Format(@"{0}\log{1}.txt", fPath, string.Format("{0:yyyy-MM-dd}", now));

                // Each entry is written as a timestamp line followed by the message line. These
                // are two separate appends, so entries from concurrent callers may interleave.
                File.AppendAllText(fPathFile, string.Format("[{0:HH:mm:fff}]{1}", now, Environment.NewLine));
                File.AppendAllText(fPathFile, string.Format("{0}{1}", tresc, Environment.NewLine));
            }
        }

        /// <summary>
        /// Stores a VIES identifier on the first order with the given shop id, but only if that
        /// order has none yet, so an existing identifier is never overwritten. It returns true when
        /// no order matches or the identifier is already set, and false only when an exception
        /// occurs.
        /// </summary>
        public static bool SetVies(string identifier, long dok_Id, int OrderERP, int IdUstawienia, string ConnStrEmo)
        {
            bool res = true;
            try
            {
                using (var db = new emow2s(ConnStrEmo))
                {
                    // Only the first match is loaded and changed, unlike SetPaczka and SetStatus,
                    // which apply their change to every matching order.
                    var lz = db.zamowienia.Where(e => e.lz_IdSklepu == dok_Id).FirstOrDefault() as zamowienia;
                    if (lz != null && string.IsNullOrEmpty(lz.lz_ViesIdentifier))
                    {
                        lz.lz_ViesIdentifier = identifier;
                        db.SingleUpdate(lz);
                        // The log row is written only when the identifier was actually stored,
                        // with the ERP order number and settings id supplied by the caller.
                        db.SingleInsert(new wyslane()
                        {
                            log_Data = DateTime.Now,
                            log_Dokument = OrderERP,
                            log_Sklep = IdUstawienia,
                            log_Typ = 32,
                            log_Msg = string.Format("Import zamówienia o numerze VIES: {0}", identifier)
                        });
                    }
                }
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Writes the package number to every order with the given shop id and then adds a log row.
        /// The log row is inserted even if no order matched, and the result is false only when an
        /// exception occurs.
        /// </summary>
        public static bool SetPaczka(string paczka, long dok_Id, int OrderERP, int IdUstawienia, string ConnStrEmo)
        {
            bool res = true;
            try
            {
                using (var db = new emow2s(ConnStrEmo))
                {
                    // The update is sent as a query over the matching rows, without loading the
                    // orders into the context first.
                    db.zamowienia.Where(e => e.lz_IdSklepu == dok_Id)
                    .UpdateFromQuery(e => new zamowienia
                    {
                        lz_NumerListu = paczka
                    });
                    db.SingleInsert(new wyslane()
                    {
                        log_Data = DateTime.Now,
                        log_Dokument = OrderERP,
                        log_Sklep = IdUstawienia,
                        log_Typ = 9,
                        log_Msg = string.Format("Zapisano dane paczki '{0}' sklepie.", paczka)
                    });
                }
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Sets the numeric shop status on every order with the given shop id and logs both the
        /// numeric status and the ERP status text. A log row is added even when nothing matched,
        /// and any exception makes the result false.
        /// </summary>
        public static bool SetStatus(int status, string statusERP, long dok_Id, int OrderERP, int IdUstawienia, string ConnStrEmo)
        {
            bool res = true;
            try
            {
                using (var db = new emow2s(ConnStrEmo))
                {
                    db.zamowienia.Where(e => e.lz_IdSklepu == dok_Id)
                    .UpdateFromQuery(e => new zamowienia
                    {
                        lz_Status = status
                    });
                    // Unlike the other logging helpers, this row also fills log_Status with the
                    // ERP status text.
                    db.SingleInsert(new wyslane()
                    {
                        log_Data = DateTime.Now,
                        log_Dokument = OrderERP,
                        log_Sklep = IdUstawienia,
                        log_Typ = 10,
                        log_Status = statusERP,
                        log_Msg = string.Format("Zmiana statusu zamówienia na '{0}' dla '{1}'", status, statusERP)
                    });
                }
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }
    }
}
