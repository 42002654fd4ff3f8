/*
 * Pushes tracking numbers and order flags into the ERP, and runs shipment creation in the
 * background for the order form. A click on the make button validates the selected orders and
 * queues them with EnqueueOrders. bwMake_DoWork then drains the queue in batches into
 * ProcessShipments, which hands each batch to MakeShipping and removes finished orders from the
 * form's lists. AddToERP is a static step that opens one ERP connection, changes flags and waybill
 * numbers order by order, then records each success in the local package database. The queue is
 * guarded by _queueLock, and lOrdersShipping carries the last batch's result to the completion
 * handler, which shows the report and then rebinds or reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ixraLio.Parcel.Formatki.UniversalControl;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using bralaVik.Cryptography;
using bralaVik.Helpers;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using calbetro.Connection;

namespace ixraLio.Parcel.Formatki
{
    public partial class Orders_cs : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Serializes an object to compact one-line JSON with Authorization.API and
        /// Authorization.Pwd replaced by a fixed mask, so the text can go into logs; the masking is
        /// done on the new JObject tree, so obj itself keeps its values.
        /// </summary>
        private static string ToSafeJson(object obj)
        {
            JObject jObj = JObject.FromObject(obj);

            // The null-conditional guards a missing Authorization node; a key is overwritten only
            // when it is already present, so no new keys are added.
            if (jObj["Authorization"]?["API"] != null)
                jObj["Authorization"]["API"] = "***MASKED***";

            if (jObj["Authorization"]?["Pwd"] != null)
                jObj["Authorization"]["Pwd"] = "***MASKED***";

            return jObj.ToString(Formatting.None);
        }
        /// <summary>
        /// Replaces the eighteen Polish diacritic letters with plain ASCII letters and keeps every
        /// other character, e.g. "Łódź" becomes "Lodz"; a null input throws when the foreach
        /// enumerates it.
        /// </summary>
        private static string SimplifyPolish(string input)
        {
            // The table is rebuilt on every call; ż and ź both map to z, so the result cannot be
            // turned back into the original text.
            var mapping = new Dictionary<char, char>
        {
            ['ą'] = 'a',
            ['ć'] = 'c',
            ['ę'] = 'e',
            ['ł'] = 'l',
            ['ń'] = 'n',
            ['ó'] = 'o',
            ['ś'] = 's',
            ['ż'] = 'z',
            ['ź'] = 'z',
            ['Ą'] = 'A',
            ['Ć'] = 'C',
            ['Ę'] = 'E',
            ['Ł'] = 'L',
            ['Ń'] = 'N',
            ['Ó'] = 'O',
            ['Ś'] = 'S',
            ['Ż'] = 'Z',
            ['Ź'] = 'Z',
        };

            var sb = new System.Text.StringBuilder();
            foreach (char c in input)
            {
                // Characters not in the table, such as digits, spaces and letters of other
                // alphabets, pass through unchanged.
                sb.Append(mapping.ContainsKey(c) ? mapping[c] : c);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Writes the flag change and the waybill number of each sent order into the ERP, then
        /// marks the matching local waybill rows as handled and logs each success. Returns the
        /// orders that went through the ERP loop; on an exception it returns the orders collected
        /// so far, and the error goes to the event log if one is set.
        /// </summary>
        public static List<Order> AddToERP(InuputMakeShipping input,
            string connStrEmo)
        {
            // Filled only inside the ERP loop; the database step below works solely on these
            // orders.
            List<Order> updOrders = new List<Order>();

            try
            {
                // Measures the whole run, ERP and database together, for the timing log at the
                // end.
                System.Diagnostics.Stopwatch timeUpdOrders = new System.Diagnostics.Stopwatch();
                timeUpdOrders.Start();

                // The connection implementation is picked by IdProgramu before the Navireo
                // override below, and is disposed at the end of this block.
                using (lormeVan.Set.Connection.iConnection ERPCon =
                    lormeVan.Set.Fabryka.GetConn(input.IdProgramu))
                {
                    // TrzymajPolaczenie asks to keep the session open; when OnlyOneConnection is
                    // set a fresh GUID is passed, otherwise an empty one.
                    ERPCon.Dane = new lormeVan.Set.Connection.Wejcie()
                    {
                        AppConfig = input.AppConfig,
                        DefaultConfig = input.AppConfig,
                        IdUstawienia = input.IdUstawienia,
                        EmoDB = "emos2s",
                        TrzymajPolaczenie = true,
                        GUID = input.OnlyOneConnection ? Guid.NewGuid().ToString() : string.Empty,
                        ErrorLogCmd = input.ErrorCmdLog,
                        UrlAPI = input.UrlAPI
                    };

                    // If the connection does not open, no ERP change is made, updOrders stays
                    // empty and the database step below does nothing.
                    if (ERPCon.Open())
                    {
                        // Overwrites IdProgramu on the shared input object, so the order handler
                        // below and every SetPaczka built in the loop use the new value.
                        if (input.AppConfig.IsNavireo)
                            input.IdProgramu = 6;
                        using (lormeVan.Set.Zamowienia.IZamowienia ErpZ =
                            lormeVan.Set.Fabryka.GetZamowienia(input.IdProgramu))
                        {
                            // ErpZ is given the connection opened above and no transaction.
                            ErpZ.Conn = ERPCon.Dane.Conn;
                            ErpZ.Trans = null;
                            ErpZ.UrlAPI = input.UrlAPI;
                            // Credentials are kept encrypted in AppConfig and decrypted with
                            // CryptoDES on each call of AddToERP; SecondDatabaseName, when set,
                            // takes precedence over DatabaseName.
                            ErpZ.ConnectionInfo = new lormeVan.Set.Zamowienia.ConnectionInfo()
                            {
                                AppPassword = CryptoDES.Decrypt(input.AppConfig.AppPassword, "CHANGEME"),
                                AppUserName = CryptoDES.Decrypt(input.AppConfig.AppUserName, "CHANGEME"),
                                DatabaseName = !string.IsNullOrEmpty(input.AppConfig.SecondDatabaseName) ?
                                    input.AppConfig.SecondDatabaseName : input.AppConfig.DatabaseName,
                                IsWindowsAuthentication = input.AppConfig.IsWindowsAuthentication,
                                Password = CryptoDES.Decrypt(input.AppConfig.Password, "CHANGEME"),
                                Server = input.AppConfig.Server,
                                UserName = CryptoDES.Decrypt(input.AppConfig.UserName, "CHANGEME"),
                                Przekazano = true
                            };

                            // Only orders marked as sent that have a tracking number are written;
                            // all others are skipped and never reach updOrders.
                            foreach (Order o in input.lOrders.Where(a => a.IsSent && !string.IsNullOrEmpty(a.TrackingNumber)))
                            {
                                string msg = string.Empty;
                                string msgEL = string.Empty;
                                string logTime = string.Empty;

                                //Aktualizacja flag

                                System.Diagnostics.Stopwatch timeUpdFlag = new System.Diagnostics.Stopwatch();
                                timeUpdFlag.Start();

                                // The flag is changed only when a positive ChangeFlag differs from
                                // the flag read from the ERP; e.g. current 3 and ChangeFlag 5
                                // changes it, while ChangeFlag 0 or 3 falls to the else branch and
                                // only appends a message.
                                if (ErpZ.GetFlag(o.Id) != o.ChangeFlag && o.ChangeFlag > 0)
                                {
                                    // On failure the text comes from ErpZ.ErrMsg, not from msg;
                                    // AddFlag stays false, so no flag log row is written later.
                                    if (!ErpZ.ZmienFlage(o.Id, 0, input.IdUstawienia, input.UserID,
                                        string.Empty, string.Empty, o.ChangeFlag, "Dodanie listu przewozowego", ref msg))
                                    {
                                        msgEL = string.Format("Błąd podczas aktualizacji flagi przy pakowaniu/" +
                                            "list przewozowy. Zamówienia: {0}. Opis: {1}", o.Id, ErpZ.ErrMsg);
                                        input.evLog.WriteEntry(msgEL, EventLogEntryType.Error);
                                        o.Message += string.Format("{0}{1}", System.Environment.NewLine, msgEL);
                                    }
                                    else
                                    {
                                        // AddFlag decides whether the database step below writes a
                                        // flag-change log row.
                                        o.AddFlag = true;
                                        o.Message += string.Format("{0}{1}{2}", System.Environment.NewLine,
                                            "Zmiana flagi (list przewozowy). Flaga: ", o.ChangeFlag);
                                    }
                                }
                                else
                                {
                                    o.Message += string.Format("{0}{1}{2}", System.Environment.NewLine,
                                        "Brak zmiana flagi (list przewozowy). Flaga jest taka sama : ", o.ChangeFlag);
                                }

                                timeUpdFlag.Stop();

                                // Timings are written only when ErrorCmdLog is enabled.
                                if (input.ErrorCmdLog)
                                {
                                    logTime = string.Format("Aktualizacja flag zamówienia {1}. Czas wykonania {0} s",
                                    ((decimal)timeUpdFlag.Elapsed.TotalSeconds).ToString("N2"),
                                    o.Number);
                                    input.evLog.WriteEntry(logTime, EventType.DevelopTime);
                                }


                                //Aktualizacja przesył

                                timeUpdFlag.Start();

                                if (!string.IsNullOrEmpty(o.TrackingNumber))
                                {
                                    // FlagId is passed only when positive, otherwise 0; DostawcaId
                                    // carries the carrier chosen for the ERP while Dostawca is
                                    // left empty.
                                    if (!ErpZ.ZmienNumerPrzesylki(new bralaVik.ERP.Dokumenty.SetPaczka()
                                    {
                                        Dostawca = string.Empty,
                                        DokId = o.Id,
                                        DostawcaId = o.ChangeShippingERP,
                                        IdProgramu = input.IdProgramu,
                                        NumerPaczki = o.TrackingNumber,
                                        PolePaczki = input.PolePaczki,
                                        PoleSpedytor = input.PoleSpedytor,
                                        EmoUser = o.EmoUser,
                                        FlagId = o.ChangeFlag > 0 ? o.ChangeFlag : 0
                                    }, ref msg))
                                    {
                                        // On failure AddWayBill stays false, so no waybill log row
                                        // is written, but the order still goes into updOrders.
                                        msgEL = string.Format("Błąd podczas aktualizacji list przewozowego. " +
                                            "Zamówienia: {0}. Opis: {1}", o.Id, ErpZ.ErrMsg);
                                        input.evLog.WriteEntry(msgEL, EventLogEntryType.Error);
                                        o.Message += string.Format("{0}{1}", System.Environment.NewLine, msgEL);
                                    }
                                    else
                                    {
                                        // AddWayBill decides whether the database step below
                                        // writes a waybill log row.
                                        o.AddWayBill = true;
                                        msgEL = string.Format("Dodano list przewozowy do zamówienia. Zamówienia: {0}.", o.Id);
                                        input.evLog.WriteEntry(msgEL, EventLogEntryType.Error);
                                        o.Message += string.Format("{0}{1}", System.Environment.NewLine, msgEL);
                                    }
                                }

                                timeUpdFlag.Stop();

                                if (input.ErrorCmdLog)
                                {
                                    logTime = string.Format("Aktualizacja przesyłek zamówienia {1}. " +
                                                            "Czas wykonania : {0} s",
                                  ((decimal)timeUpdFlag.Elapsed.TotalSeconds).ToString("N2"),
                                  o.Number);
                                    input.evLog.WriteEntry(logTime, EventType.DevelopTime);
                                }

                                // Every order from the filter is added whether or not its ERP
                                // calls succeeded; AddFlag and AddWayBill tell the database step
                                // what actually went through.
                                updOrders.Add(o);
                            }


                        }
                    }
                    else
                    {
                        // Without a connection, only a message is appended to each order that has
                        // a tracking number.
                        foreach (Order o in input.lOrders.Where(a => !string.IsNullOrEmpty(a.TrackingNumber)))
                        {
                            o.Message += string.Format("{0} Brak połączenia z Subiektem.",
                                System.Environment.NewLine);
                        }
                    }
                }

                // Second phase, on the local package database given by connStrEmo.
                using (var context = new ixraLio.Parcel.model.ModelPackage(connStrEmo))
                {
                    foreach (Order ord in updOrders)
                    {
                        // The waybill row is matched on both document id and tracking number; with
                        // no match nothing is logged and IsOrderUpdate is not set for that order.
                        ixraLio.Parcel.model.waybill w = context.Waybills
                            .Where(a => a.DocumentId == ord.Id && a.TrackingNumber == ord.TrackingNumber)
                            .FirstOrDefault();

                        if (w != null)
                        {
                            if (ord.AddFlag)
                            {
                                // The flag name is looked up in lFlags for readable log text,
                                // falling back to the numeric id when the flag is not in the list.
                                Flag flag = input.lFlags.Where(a => a.Id == ord.ChangeFlag).FirstOrDefault();

                                string flagText = string.Empty;
                                if (flag != null)
                                    flagText = string.Format("Zmiana flagi na: {0}", flag.Name);
                                else
                                    flagText = string.Format("Zmiana flagi na: {0}", ord.ChangeFlag);

                                // One log row per successful step, with log_Typ telling flag
                                // changes and waybills apart.
                                model.wyslane w_wyslane = new model.wyslane()
                                {
                                    log_UserId = input.EmoUserID,
                                    log_Data = DateTime.Now,
                                    log_Dokument = ord.Id,
                                    log_Sklep = input.IdUstawienia,
                                    log_Typ = (int)model.TypeLog.ZmianaFlgai,
                                    log_ShopStatus = null,
                                    log_Status = string.Empty,
                                    log_Msg = flagText
                                };
                                context.SingleInsert(w_wyslane);
                            }

                            if (ord.AddWayBill)
                            {
                                string tekst = string.Format("Dodano list przewozowy do ERP: {0}", ord.TrackingNumber);
                                model.wyslane w_wyslane = new model.wyslane()
                                {
                                    log_UserId = input.EmoUserID,
                                    log_Data = DateTime.Now,
                                    log_Dokument = ord.Id,
                                    log_Sklep = input.IdUstawienia,
                                    log_Typ = (int)model.TypeLog.ListPrzewozowy,
                                    log_ShopStatus = null,
                                    log_Status = string.Empty,
                                    log_Msg = tekst
                                };
                                context.SingleInsert(w_wyslane);
                            }

                            // The row is updated for each matched order in updOrders, whether or
                            // not AddFlag or AddWayBill is set.
                            w.LaterAddToERP = false;
                            ord.IsOrderUpdate = true;
                            context.SingleUpdate(w);

                        }
                    }
                }

                timeUpdOrders.Stop();

                if (input.ErrorCmdLog)
                {
                    // The summary lists the numbers of all input orders, not only those that were
                    // updated.
                    string logTime = string.Format("Aktualizacja zamówień {1} (flagi,przesyłki). Czas wykonania  {0} s",
                                  ((decimal)timeUpdOrders.Elapsed.TotalSeconds).ToString("N2"),
                                  string.Join(",", input.lOrders.Select(a => a.Number)));
                    input.evLog.WriteEntry(logTime, EventType.DevelopTime);
                }

            }
            catch (Exception exc)
            {
                // Exceptions do not propagate; the caller gets whatever updOrders held when the
                // exception occurred.
                if (input.evLog != null)
                {
                    input.evLog.WriteEntry("Błąd podczas aktualizacji numerów listów w ERP. Opis: "
                     + exc.Message, EventLogEntryType.Error);
                }
            }

            return updOrders;
        }
        /// <summary>
        /// Runs on the bwMake worker thread for one batch: hands the batch and its items, together
        /// with the form's settings, to MakeShipping, then drops the handled orders and their items
        /// from the form's lists.
        /// </summary>
        private void ProcessShipments(List<Order> makeOrders, BackgroundWorker bw)
        {
            // A null or empty batch returns at once without calling MakeShipping.
            if (makeOrders == null || makeOrders.Count == 0)
                return;

            // Only items belonging to the batch are passed on, e.g. a batch with orders 10 and 12
            // gets just the items whose OrderID is 10 or 12.
            var itemsForOrders = lItems.Where(x => makeOrders.Any(o => o.Id == x.OrderID)).ToList();
            OutputMakeShipping output = MakeShipping(new InuputMakeShipping()
            {
                SplitMultiParcelIntoSingles = uDeliveryMain.SplitMultiParcelIntoSingles,
                EmoUserID = this.EmoUserID,
                UIContext = this,
                WithOutAlert = uDeliveryMain.WithOutAlert,
                WithOutRaport = uDeliveryMain.WithOutRaport,
                UrlAPI = UrlAPI,
                OnlyOneConnection = OnlyOneConnection,
                lFlags = lFlags,
                UserBSW = UserBSW,
                IsCheckFileBWS = IsCheckFileBWS,
                EmoAppVersion = EmoAppVersion,
                CollectDataAndSuggest = uDeliveryMain.CollectDataAndSuggest,
                CreateManualWZ = uDeliveryMain.CreateManualWZ,
                CreateDocument = uDeliveryMain.CreateDocument,
                lItems = itemsForOrders,
                uDeliveryMain = this.uDeliveryMain,
                AppConfig = this.AppConfig,
                UserID = this.UserID,
                bw = bw,
                evLog = this.evLog,
                lOrders = makeOrders,
                lDeliveryAddress = this.lDeliveryAddress,
                IdProgramu = this.IdProgramu,
                IdUstawienia = this.IdUstawienia,
                ManyPackages = this.ManyPackages,
                ERPDB = this.ERPDB,
                EmoProgramName = this.EmoProgramName,
                PolePaczki = this.PolePaczki,
                PoleSpedytor = this.PoleSpedytor
            }, this.ConnStrEmo);
            // Each batch replaces lOrdersShipping, so the report shown on completion holds the
            // output of the last batch processed.
            lOrdersShipping = output.lOrders;

            // Split orders stay in lOrders along with their items; all others, with their items,
            // are removed so they disappear from the grid once it is rebound.
            foreach (Order o in output.lOrders.Where(a => !a.IsSplit))
            {
                lOrders.Remove(o);
                // ToList takes a snapshot so lItems can be changed while the loop runs.
                foreach (ItemPack i in lItems.Where(a => a.OrderID == o.Id).ToList())
                {
                    lItems.Remove(i);
                }
            }
        }

        /// <summary>
        /// Adds orders to the shared queue under _queueLock and starts bwMake if it is idle; when
        /// it is already running, its loop picks the new orders up on its next pass.
        /// </summary>
        private void EnqueueOrders(IEnumerable<Order> orders)
        {
            lock (_queueLock)
            {
                foreach (var order in orders)
                {
                    _ordersQueue.Enqueue(order);
                }
            }

            if (!bwMake.IsBusy)
            {
                bwMake.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Takes everything currently queued as one batch under the lock, processes it outside the
        /// lock, and repeats until the queue is found empty.
        /// </summary>
        private void bwMake_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;

            while (true)
            {
                List<Order> jobBatch;

                lock (_queueLock)
                {
                    // Leaving the loop releases the lock and ends the worker, which raises
                    // RunWorkerCompleted.
                    if (_ordersQueue.Count == 0)
                        break;

                    jobBatch = new List<Order>();
                    while (_ordersQueue.Count > 0)
                        jobBatch.Add(_ordersQueue.Dequeue());
                }

                // Runs without the lock held, so EnqueueOrders is not blocked while shipments are
                // made.
                ProcessShipments(jobBatch, worker);
            }
        }

        /// <summary>
        /// Raised after the queue is drained. Unless WithOutRaport is set, it shows the report of
        /// lOrdersShipping and asks whether to reload; a reload runs bwLoad, any other path rebinds
        /// the grid to the trimmed lOrders and stops the waiting bar.
        /// </summary>
        private void bwMake_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!uDeliveryMain.WithOutRaport)
            {
                Raport_cs raport = new Raport_cs()
                {
                    lOrders = this.lOrdersShipping
                };
                raport.ShowDialog();
                // On yes the waiting bar is restarted and bwLoad reloads the orders; on no the
                // grid is rebound and the bar stopped.
                if (DialogResult.Yes == MessageBox.Show("Czy ponownie załadować zamówienia ?", "Odświeżenie", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    radWaitingBar1.AssociatedControl = rPMain;
                    radWaitingBar1.StartWaiting();
                    bwLoad.RunWorkerAsync();
                }
                else
                {
                    // Setting DataSource to null first makes the grid bind again to the same list
                    // object, so orders removed by ProcessShipments no longer show.
                    dGVOrders.DataSource = null;
                    dGVOrders.DataSource = lOrders;
                    dGVOrders.MasterTemplate.Refresh();
                    radWaitingBar1.StopWaiting();
                }
            }
            else
            {
                dGVOrders.DataSource = null;
                dGVOrders.DataSource = lOrders;
                dGVOrders.MasterTemplate.Refresh();
                radWaitingBar1.StopWaiting();
            }
        }

        /// <summary>
        /// Treats ProgressPercentage as a count of handled orders and turns it into a percentage of
        /// the orders marked Make, e.g. 3 of 8 gives 37.5 percent, rounded to two places.
        /// </summary>
        private void bwMake_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                BackgroundWorker worker = (BackgroundWorker)sender;

                decimal wynik = 0;

                // The denominator is read from lOrders at each report; with no orders marked Make
                // the text is left unchanged.
                int countord = lOrders.Where(a => a.Make).ToList().Count();
                if (countord > 0)
                {
                    wynik = Math.Round(((decimal)e.ProgressPercentage / (decimal)countord) * 100, 2);
                    radWaitingBar1.Text = string.Format("{0}%", wynik);
                }
            }
            catch (Exception err)
            {
                // Errors here are only logged, so a failed progress update does not stop the
                // handler from returning.
                if (evLog != null)
                {
                    evLog.WriteEntry(string.Format("Błąd w trakcie aktualizacji paska postępu w zamówienia dla paczek. Opis:{0}", err.Message),
                        EventType.Error);
                }
            }
        }

        /// <summary>
        /// When the grid already supplies tooltip text it is kept and shown with an error icon;
        /// otherwise a usage hint about choosing the package size and the shipping parameters is
        /// shown with an info icon.
        /// </summary>
        private void dGVOrders_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            // Delay in milliseconds before the tooltip appears.
            e.ToolTip.AutomaticDelay = 500;

            if (!string.IsNullOrEmpty(e.ToolTipText))
            {
                e.ToolTip.ToolTipIcon = ToolTipIcon.Error;
            }
            else
            {
                e.ToolTipText = "Jeżeli chcesz wybrać gabaryt paczki kliknij w rekord." + System.Environment.NewLine +
                    "Jeżeli chcesz zmienić parametry wysyłki kliknij w kolumnę typ wysyłki.";
                e.ToolTip.ToolTipIcon = ToolTipIcon.Info;
            }
        }

        /// <summary>
        /// Collects the orders marked Make, checks that each has a package size chosen, and queues
        /// them for shipping only when none is still set to "Manualnie".
        /// </summary>
        private void rButMake_Click(object sender, EventArgs e)
        {
            List<UniversalControl.Order> lOrdersFiltered = null;
            // With a filter active only rows visible in the filtered view count, mapped back to
            // lOrders by Id; without a filter every order marked Make is taken.
            if (dGVOrders.FilterDescriptors.Count > 0)
            {
                // dataView is kept in a field and is cleared in the branch without a filter.
                dataView = ((GridViewTemplate)this.dGVOrders.MasterTemplate).DataView as GridDataView;
                foreach (GridViewRowInfo row in dataView.Indexer.Items)
                {
                    bool Make = (bool)row.Cells["Make"].Value;
                    if (Make)
                    {
                        if (lOrdersFiltered == null)
                            lOrdersFiltered = new List<UniversalControl.Order>();
                        int OrderId = (int)row.Cells["Id"].Value;
                        UniversalControl.Order order = lOrders.Where(a => a.Id == OrderId).FirstOrDefault();
                        if (order != null)
                            lOrdersFiltered.Add(order);
                    }
                }
                
            }
            else
            {
                dataView = null;
                lOrdersFiltered = lOrders.Where(a => a.Make).ToList();
            }

            // When no visible row is marked, an empty list is used; it still starts the worker,
            // which finds the queue empty and completes at once through the completion handler.
            if (lOrdersFiltered == null)
                lOrdersFiltered = new List<UniversalControl.Order>();

            bool hastErrors = false;
            foreach (UniversalControl.Order order in lOrdersFiltered)
            {
                // The grid row is looked up by Id to carry the error; an order with no matching
                // row is not flagged and does not block the run.
                Telerik.WinControls.UI.GridViewRowInfo gridrow = this.dGVOrders.Rows
                    .Where(a => (int)a.Cells["Id"].Value == order.Id)
                    .FirstOrDefault();
                if (order.PackageSize == "Manualnie")
                {
                    if (gridrow != null)
                    {
                        // This ErrorText is what the tooltip handler then shows with the error
                        // icon.
                        gridrow.ErrorText = "Proszę wybrać gabaryt dla tego rekordu.";
                        hastErrors = true;
                    }
                }
                else
                {
                    if (gridrow != null)
                    {
                        // Clears an error left from an earlier click once a size has been chosen.
                        gridrow.ErrorText = string.Empty;
                    }
                }
            }
            // Nothing is queued while any row has an error; the grid is refreshed instead so the
            // error marks become visible.
            if (!hastErrors)
            {
                radWaitingBar1.AssociatedControl = rPMain;
                radWaitingBar1.StartWaiting();
                EnqueueOrders(lOrdersFiltered);
            }
            else
            {
                this.dGVOrders.MasterTemplate.Refresh();
                this.dGVOrders.Refresh();
            }

        }

        /// <summary>
        /// Saves the grid's column layout to an XML file named after the form, passing NoSaveGrid
        /// on to SaveTableOrder.
        /// </summary>
        private void Orders_cs_FormClosed(object sender, FormClosedEventArgs e)
        {
            ixraLio.formatki.FormVisibilityColumns
                    .SaveTableOrder(string.Format("{0}.xml", this.Name),
                    this.EmoProgramName, this.dGVOrders, evLog,
                    uDeliveryMain.NoSaveGrid);
        }

        /// <summary>
        /// F5 reloads the orders only when neither loading nor shipping is running, so the lists
        /// are not reloaded while the worker uses them; otherwise a message is shown.
        /// </summary>
        private void Orders_cs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (bwLoad.IsBusy == false && bwMake.IsBusy == false)
                {
                    radWaitingBar1.AssociatedControl = rPMain;
                    radWaitingBar1.StartWaiting();
                    bwLoad.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Trwa inny proces...", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                
            }
        }
        /// <summary>
        /// Same F5 handling as the form's key handler, for key presses the grid receives.
        /// </summary>
        private void dGVOrders_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (bwLoad.IsBusy == false && bwMake.IsBusy == false)
                {
                    radWaitingBar1.AssociatedControl = rPMain;
                    radWaitingBar1.StartWaiting();
                    bwLoad.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Trwa inny proces...", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
        }

    }
}
