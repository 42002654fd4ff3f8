/*
 * Pushes an order's status and customer notifications from the ERP side to a web shop, then
 * records the order in a local database, and drives the form's background export of orders.
 * makeOrderMsg builds the message text, sends the status through the statusy exporter, optionally
 * emails the customer, and then calls AddOrderToDB. AddOrderToDB inserts or updates the local
 * zamowienia row keyed by store setting and shop order id, writes a wyslane log entry and merges
 * the order lines. SetZaplacono separately updates the paid amount and logs it. The button and
 * BackgroundWorker handlers start, cancel, report progress on and finish that export run.
 */
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Entity;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : RadForm
    {      
        /// <summary>
        /// Every local order matching the store setting and shop order id gets the paid amount,
        /// then one log row of type 10 is added, keyed by the ERP order number rather than the shop
        /// id. Returns true only when both database calls complete without throwing.
        /// </summary>
        public static bool SetZaplacono(decimal zaplacono,long dok_Id, int OrderERP,int IdUstawienia, string ConnStrEmo)
        {
            bool result = true;
            try
            {
                using (emow2s db = new emow2s(ConnStrEmo))
                {
                    // Updates every local order with this store id in a single query, within the
                    // given store setting.
                    db.zamowienia.Where(k => k.lz_Sklep == IdUstawienia && k.lz_IdSklepu == dok_Id).UpdateFromQuery(k => new zamowienia { lz_Zaplacono = zaplacono });

                    db.SingleInsert(new wyslane() { log_Data = DateTime.Now, log_Dokument = OrderERP, log_Sklep = IdUstawienia, log_Typ = 10, log_Msg = string.Format("Zaplacono = {0}", zaplacono) });
                }
            }
            catch (Exception)
            {
                // The exception is discarded, so the caller sees only false, with no message or
                // log entry.
                result = false;
            }
            return result;

        }
        /// <summary>
        /// Steps run in a fixed order: build the message, decide bezstatusu, fill the status input,
        /// send the status. Notifications and the database write happen only after the status send
        /// succeeds. With OnlyStatus the method returns right after a successful send, so no email
        /// and no local record are written.
        /// </summary>
        public static ResultMessageParam makeOrderMsg(InputMessageParam param)
        {
            // The result starts as success, and each failure path below overwrites both fields.
            ResultMessageParam result = new ResultMessageParam();
            result.errMsg = string.Empty;
            result.Result = true;
            try
            {

                ixraLio.ERP.baza.Message msgo = new ixraLio.ERP.baza.Message();
                msgo.zmNrSubiekt = param.msg.extNr;
                msgo.zmNrSklep = param.msg.numer;
                // Make() fills Komunikat, msgSMS, Subject and HTML, which are read later, so it
                // must run before those are used.
                msgo.Make();

                ixraLio.Eksport.statusy stgo = new ixraLio.Eksport.statusy("wapro2sklep", param.IdUstawienia, param.uWebserwis, param.uProdukty, param.ConnStr);
                // bezstatusu is true when this is a full run and the settings enable BezStatusu.
                // Otherwise it falls back to whether the current status equals the selected one.
                // Example: OnlyStatus true gives false here, then CurrentStatus 3 and
                // SelectedState 3 make it true.
                bool bezstatusu = (!param.OnlyStatus) && param.uProdukty.BezStatusu;
                if (!bezstatusu)
                {
                    bezstatusu = (param.msg.CurrentStatus == param.msg.SelectedState) ? true : false;
                }
                // TagID and TagCustomer arrive as strings, and any value int.TryParse rejects
                // becomes 0. For example, "12" gives 12 and "abc" gives 0.
                stgo.Input = new ixraLio.Eksport.Interface.Status.Status() { TagID = int.TryParse(param.msg.TagID, out int tagId) ? tagId : 0, TagCustomer = int.TryParse(param.msg.TagCustomer, out int tagCustomer) ? tagCustomer : 0, OrderId = param.msg.id, OrderNumer = param.msg.numer, Komunikat = string.Empty, BezStatusu = bezstatusu, Aktualizacja = string.Empty, czyZrealizowano = false, DokumentSubiekt = param.msg.extId, DokumnetSubiektNumer = param.msg.extNr, czyWyslanoEmail = false, Id = param.msg.SelectedState, NumerPaczki = string.Empty, ReplaceLines = param.uProdukty.ReplaceLines, Lines = param.lines, Kompletacja = param.msg.Kompletacja, EnableURLEncode = param.uProdukty.EnableUrlEncode, OrderPDF = param.OrderPDF };

                //wysyłka komunikatów
                if (!param.OnlyStatus)
                {
                    // An empty message text is replaced by a configured value, but only on the
                    // status input. msgo.Komunikat itself stays empty.
                    stgo.Input.Komunikat = (msgo.Komunikat == string.Empty) ? lormeVan.Get.Query.ConfigurationManager.GetWartosc(3, "magawinfardyn") : msgo.Komunikat;
                }
                bool wyslijSMS = false;
                bool wyslijEmail = false;
                string email = string.Empty;
                if (!param.OnlyStatus)
                {

                    // The customer address is looked up only on full runs, and email stays empty
                    // when OnlyStatus is set.
                    email = ixraLio.ERP.baza.statusy.GetEmailKontrahentaWfMag(param.msg.extId, param.ConnStr);

                    wyslijEmail = param.uProdukty.SendMail;
                    wyslijSMS = false;
                }
                //eksport statusu
                if (stgo.Wyslij())
                {
                    // Status-only runs stop here with success.
                    if (param.OnlyStatus)
                    {
                        result.Result = true;
                        result.errMsg = string.Empty;
                        return result;
                    }
                    if (!param.OnlyStatus)
                    {
                        string telefonDoSMS = ixraLio.ERP.SMS.GetWaproMail(param.msg.extId, param.ConnStr);

                        if (wyslijSMS && ixraLio.ERP.SMS.CzyWyslac(param.uSMS))
                        {
                            ixraLio.ERP.SMS smsSender = new ixraLio.ERP.SMS(param.uSMS, param.IdUstawienia);
                            bool sms_ok = smsSender.Send(telefonDoSMS, msgo.msgSMS);
                            if (!sms_ok)
                            {
                                if (param.evLog != null)
                                {
                                    param.evLog.WriteEntry("Wysyłka SMS niepowiodła się: " + smsSender.ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                                }
                            }
                        }
                        if (wyslijEmail)
                        {
                            // The check reads msgo.Komunikat, not the status input, so the
                            // configured fallback text from above never triggers an email. Sending
                            // also needs a non-empty customer address.
                            if ((msgo.Komunikat != string.Empty) && (email != string.Empty))
                            {
                                ixraLio.ERP.email emailSender = new ixraLio.ERP.email(param.uSMTP.Pwd, param.uSMTP.User, param.uSMTP.Mail, param.uSMTP.Host, email, param.uSMTP.SMTPSSL, param.uSMTP.SMTPTLS, param.uSMTP.Port);
                                emailSender.Body = msgo.Komunikat;
                                // An empty subject from the message becomes "B2B".
                                emailSender.Subject = (msgo.Subject != string.Empty) ? msgo.Subject : "B2B";
                                emailSender.BCC = string.Empty;
                                // When HTML content exists it is sent as HTML. Body is still set
                                // to the plain text in both cases.
                                if (msgo.HTML != string.Empty)
                                {
                                    emailSender.HTML = msgo.HTML;
                                    emailSender.isHTML = true;
                                }
                                else
                                {
                                    emailSender.isHTML = false;
                                }
                                // A failed email is only written to the event log, and only when
                                // one was supplied. It does not change the method's result.
                                bool email_ok = emailSender.Send(email, null);
                                if (!email_ok)
                                {
                                    if (param.evLog != null)
                                    {
                                        param.evLog.WriteEntry("Wysyłka EMAIL niepowiodła się: " + emailSender.ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                                    }
                                }
                            }
                        }
                    }

                    // Each incoming line goes through makenew() before storing. The local record
                    // is written whether or not the email succeeded, and a database error turns
                    // the whole result into a failure with a prefixed message.
                    var a = AddOrderToDB(bezstatusu, param.msg.Kompletacja, param.msg, param.lines.Select(k=>k.makenew()).ToList(), param.suma, param.status, param.msg.statusERP, param.IdUstawienia, param.ConnStrEmo, param.uProdukty, param.MarketPlace);
                    if (a.Error)
                    {

                        result.Result = false;
                        result.errMsg = "Wylosy: " + a.Message;
                        if (param.evLog != null)
                        {
                            param.evLog.WriteEntry(string.Format("b2bHau.s_zam.makeOrderMsg: {0}", a.Message), System.Diagnostics.EventLogEntryType.Error);
                        }
                    }
                    else
                    {
                        result.Result = true;
                        result.errMsg = string.Empty;
                    }

                }
                else
                {

                    // When the status send fails, the exporter's own error text is returned and
                    // nothing is emailed or stored.
                    result.errMsg = stgo.ErrMsg;
                    result.Result = false;
                }
            }
            catch (Exception ex)
            {
                // Any unexpected exception while building, sending or notifying ends up here.
                // AddOrderToDB reports its own errors through its return value instead.
                result.errMsg = "Ogólny błąd podczas eksportu: " + ex.Message;
                result.Result = false;
            }
            return result;

        }

        /// <summary>
        /// Inserts or updates the local copy of a shop order plus one log row and its lines.
        /// Returns a Msg whose Error flag and text describe any exception, and "OK" otherwise.
        /// </summary>
        static Msg AddOrderToDB(bool bezStatusu, bool kompletacja, ixraLio.objekty.ERP.MakeOrderMsg msg, List<zamowienia_lines> lines,decimal suma, int status, string orderStatus, int IdUstawienia, string ConnectionString, bralaVik.Rejestry.Helpers.Produkty uProdukty, int? marketplace)
        {
            Msg result = new Msg() { Error = false, Message = "OK" };
            try
            {
                using (emow2s db = new emow2s(ConnectionString))
                {
                    // The lookup key is store setting plus shop order id, and only the first match
                    // is used.
                    zamowienia zamLog = db.zamowienia.Where(k => k.lz_Sklep == IdUstawienia && k.lz_IdSklepu == msg.id).FirstOrDefault();
                    // With bezStatusu only the current status is logged; otherwise both the
                    // selected and the current status go into the text.
                    string opis_log = (bezStatusu) ? string.Format("Status = {0} '{1}'", msg.CurrentStatus, msg.CurrentStateName) : string.Format("Status dokumentu w EMO = {0} '{1}', wybrany = {2} '{3}'", msg.SelectedState, msg.SelectedStateName, msg.CurrentStatus, msg.CurrentStateName);
                    // An event is appended only for a positive EventID. For example, EventName "X"
                    // with id 5 adds ", [X] id=5".
                    if (msg.EventID > 0)
                    {
                        opis_log += string.Format(", [{0}] id={1}", msg.EventName, msg.EventID);
                    }

                    // A new order gets a log row of type 6, or 44 when an event id is present.
                    if (zamLog == null)
                    {
                        zamLog = new zamowienia();
                        zamLog.lz_Data = DateTime.Now;
                        zamLog.lz_NumerSklepu = msg.numer;
                        zamLog.lz_Sklep = IdUstawienia;
                        zamLog.lz_Zamowienie = msg.extId;
                        zamLog.lz_eMail = msg.Mail;
                        zamLog.lz_Wyslano = true;
                        zamLog.lz_Paczkomat = msg.Paczkomat;
                        zamLog.lz_Dostawa = msg.Dostawa;
                        zamLog.lz_Platnosc = msg.Platnosc;
                        zamLog.lz_Zaplacono = msg.Zaplacono;
                        zamLog.lz_IdSklepu = msg.id;
                        // With BezStatusu enabled in settings the passed status is stored;
                        // otherwise the state selected for the shop is stored.
                        zamLog.lz_Status = (uProdukty.BezStatusu) ? status : msg.SelectedState;
                        zamLog.lz_Suma = suma;
                        zamLog.lz_NumerListu = msg.NumerListu;
                        zamLog.lz_GUID = msg.GUID;
                        zamLog.lz_NumerERP = msg.extNr;
                        zamLog.lz_Hash = msg.MD5Hash;
                        zamLog.lz_Telefon = msg.Telefon;
                        zamLog.lz_NumerFaktury = msg.NumerFaktury;
                        zamLog.lz_CzyFaktura = msg.CzyFaktura;
                        zamLog.lz_Number2sklep = msg.Number2sklep;
                        // A missing, zero or negative marketplace is stored as null. For example,
                        // 0 becomes null and 7 stays 7.
                        zamLog.lz_MarketPlace = marketplace > 0 ? marketplace : null;
                        zamLog.lz_HostName = Form1.HostName();
                        zamLog.lz_Version = Form1.GetAppVersion();
                        zamLog.lz_CanBeFulfilled = kompletacja;

                        // The order row is inserted before its lines because each line is stamped
                        // with zamLog.lz_Id.
                        db.SingleInsert(zamLog);
                        db.SingleInsert(new wyslane()
                        {
                            log_Data = DateTime.Now,
                            log_Dokument = msg.extId,
                            log_Sklep = IdUstawienia,
                            log_Typ = (msg.EventID > 0) ? 44 : 6,
                            log_Status = orderStatus,
                            log_Msg = opis_log
                        });
                        
                        // The projection sets the document id on each line while BulkInsert
                        // enumerates it, so the caller's line objects are modified too.
                        db.BulkInsert(lines.Select(k => { k.lzl_Document = zamLog.lz_Id; return k; }));
                    }
                    else
                    {
                        // An existing order is logged with type 7, or 44 for events, before its
                        // fields are refreshed.
                        db.SingleInsert(new wyslane()
                        {
                            log_Data = DateTime.Now,
                            log_Dokument = msg.extId,
                            log_Sklep = IdUstawienia,
                            log_Typ = (msg.EventID > 0) ? 44 : 7,
                            log_Status = orderStatus,
                            log_Msg = opis_log
                        });

                        // Creation-time fields are left untouched on update: lz_Data,
                        // lz_NumerSklepu, lz_Zamowienie, host name and version.
                        zamLog.lz_Hash = msg.MD5Hash;
                        zamLog.lz_eMail = msg.Mail;
                        zamLog.lz_Wyslano = true;
                        zamLog.lz_Paczkomat = msg.Paczkomat;
                        zamLog.lz_Dostawa = msg.Dostawa;
                        zamLog.lz_Platnosc = msg.Platnosc;
                        zamLog.lz_Zaplacono = msg.Zaplacono;
                        zamLog.lz_IdSklepu = msg.id;
                        zamLog.lz_Status = (uProdukty.BezStatusu) ? status : msg.SelectedState;
                        zamLog.lz_Suma = suma;
                        zamLog.lz_GUID = msg.GUID;
                        zamLog.lz_NumerListu = msg.NumerListu;
                        zamLog.lz_GUID = msg.GUID;
                        zamLog.lz_Hash = msg.MD5Hash;
                        zamLog.lz_NumerERP = msg.extNr;
                        zamLog.lz_Telefon = msg.Telefon;
                        zamLog.lz_NumerFaktury = msg.NumerFaktury;
                        zamLog.lz_CzyFaktura = msg.CzyFaktura;
                        zamLog.lz_Number2sklep = msg.Number2sklep;
                        zamLog.lz_MarketPlace =  marketplace > 0 ? marketplace:null;
                        zamLog.lz_CanBeFulfilled = kompletacja;
                        db.SingleUpdate(zamLog);

                        //linie zamówienia nie mogą mieć możliwości powielania
                        var zamLinie = db.zamowienia_lines.Where(k => k.lzl_Document == zamLog.lz_Id).ToList();
                        // All stored lines are first flagged for removal. Any line that matches an
                        // incoming product is unflagged below, so lines no longer in the order
                        // keep the flag.
                        foreach (var l in zamLinie)
                        {
                            l.lzl_Remove = true;
                        }

                        foreach (var l in lines)
                        {
                            // Lines are matched by product only, and on a match the SKU is not
                            // updated. If the same product comes twice, the second copy overwrites
                            // the qty and price of the first, even when the first was just added.
                            var findLine = zamLinie.Where(k => k.lzl_Product == l.lzl_Product).FirstOrDefault();
                            if (findLine != null)
                            {
                                findLine.lzl_Qty = l.lzl_Qty;
                                findLine.lzl_Price = l.lzl_Price;
                                findLine.lzl_Remove = false;
                            }
                            else
                            {
                                zamowienia_lines newLine = new zamowienia_lines()
                                {
                                    lzl_Document = zamLog.lz_Id,
                                    lzl_Price = l.lzl_Price,
                                    lzl_Product = l.lzl_Product,
                                    lzl_Qty = l.lzl_Qty,
                                    lzl_SKU = l.lzl_SKU,
                                    lzl_Remove = false
                                };
                                // New lines go into the same list, so a later duplicate product
                                // finds them at the lookup above.
                                zamLinie.Add(newLine);
                            }
                        }
                        // One BulkMerge writes both updated and new lines. Rows still flagged
                        // lzl_Remove are kept in the table with that flag, since nothing here
                        // deletes them.
                        db.BulkMerge(zamLinie);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is returned to the caller instead of being thrown.
                result.Error = true;
                result.Message = "Błąd ogólny podczas wpisu do bazy: " + ex.Message;


            }
            return result;
        }
        /// <summary>
        /// ProgressPercentage is treated as the number of processed orders and converted to a
        /// percentage of showOrder's count. For example, 5 of 20 shows 25.00. With no orders the
        /// label is left unchanged, which avoids dividing by zero.
        /// </summary>
        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            Decimal procent = 0;
            int count = showOrder.Count();
            if (count > 0)
            {
                procent = Math.Round(((decimal)e.ProgressPercentage / (decimal)count) * 100, 2);
                radWaitingBar1.Text = String.Format("Przetworzono {0}%", procent);
            }
        }
        /// <summary>
        /// In interactive mode a report form opens with showReport and the grid is emptied. In
        /// background mode (wTle) the form is re-enabled and closed instead.
        /// </summary>
        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            radWaitingBar1.StopWaiting();
            radWaitingBar1.Visible = false;
            if (!wTle)
            {
                s_zam_rap zam_raport = new s_zam_rap();
                zam_raport.MdiParent = this.MdiParent;
                zam_raport.xOrders = showReport;
                zam_raport.Show();
                this.dGVzam.DataSource = null;
                this.dGVzam.Rows.Clear();
            }
            butExport.Enabled = true;
            butPrzerwa.Enabled = false;
            if (this.wTle)
            {
                this.Enabled = true;
                this.Close();
            }
        }

        /// <summary>
        /// Cancellation is only a request through the przerwij flag and CancelAsync. The buttons
        /// are reset right away, before the worker has actually stopped.
        /// </summary>
        private void butPrzerwa_Click(object sender, EventArgs e)
        {
            przerwij = true;
            bWexport.CancelAsync();
            butExport.Enabled = true;
            butPrzerwa.Enabled = false;

        }

        /// <summary>
        /// The export starts only when at least one order is marked Polecenie and the worker is
        /// idle. Otherwise the prompt is shown, which also happens while a run is still in
        /// progress.
        /// </summary>
        private void butExport_Click(object sender, EventArgs e)
        {
            int y = showOrder.Where(k => k.UpdateStatus == bralaVik.web.GetUpdateStatus.Polecenie).Count();
            if ((y > 0) && (!bWexport.IsBusy))
            {
                butExport.Enabled = false;
                butPrzerwa.Enabled = true;
                radWaitingBar1.AssociatedControl = dGVzam;
                radWaitingBar1.StartWaiting();
                bWexport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(this, "Proszę wybierz jakąś opcje eksportu", "Wybór opcji", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }            
        }
    }
}
