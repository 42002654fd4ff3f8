/*
 * Shows the waybills stored for one settings id in a grid and lets the user print, check or delete
 * the waybill in the first selected row through its shipping carrier. When the form loads, bwLoad
 * fills the waybill, carrier, delivery-type and template lists, and its completion handler binds
 * them to the grid and its three combo columns. Each context-menu handler stores ActionId and
 * ShipmentId in fields and starts bwExport. Its DoWork re-reads the waybill, resolves the template
 * and carrier, runs the chosen action and leaves text in errMsg for the completion handler to
 * show. IdUstawienia, IsDemo, uDelivery and evLog are read by the workers, so a caller sets them
 * before showing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio.Parcel.model;
using Delivery = ixraLio.Parcel.model.Delivery;

namespace ixraLio.Parcel.Formatki
{
    public class listy_cs : RadForm
    {
        /// <summary>
        /// Backing field for IsDemo; when true, bwLoad_DoWork checks the daily limit and
        /// bwLoad_RunWorkerCompleted shows the demo notices.
        /// </summary>
        private bool _IsDemo;
        /// <summary>
        /// Set only in bwLoad_DoWork and never cleared inside the form, so once it is set the grid
        /// stays unbound for the life of this instance.
        /// </summary>
        private bool isDemoLock = false;
        public bool IsDemo
        {
            get { return _IsDemo; }
            set { _IsDemo = value; }
        }

        /// <summary>
        /// Source of the carrier authorization: bwExport_DoWork calls SetObject&lt;AuthParcel&gt;
        /// on it with the carrier's prefix. It has to be assigned before any menu action, otherwise
        /// the dereference throws and the catch reports the action as failed.
        /// </summary>
        private bralaVik.Rejestry.Helpers.Delivery _uDelivery = null;
        public bralaVik.Rejestry.Helpers.Delivery uDelivery
        {
            get { return _uDelivery; }
            set { _uDelivery = value; }
        }

        /// <summary>
        /// Settings id that filters both the waybills and the templates loaded by bwLoad, and that
        /// bwExport also matches when it looks up a template; left at 0 it filters on setting 0.
        /// </summary>
        private int _IdUstawienia = 0;
        public int IdUstawienia
        {
            get { return _IdUstawienia; }
            set { _IdUstawienia = value; }
        }

        /// <summary>
        /// Optional log: bwLoad_DoWork writes to it only when it is non-null, and bwExport passes
        /// it unchanged to PrintPDF.PrintFile.
        /// </summary>
        private EventLogHelper _evLog = null;
        public EventLogHelper evLog
        {
            get { return _evLog; }
            set { _evLog = value; }
        }

        /// <summary>
        /// Filled by bwLoad on the worker thread and read by the UI thread only after the worker
        /// completes. lWaybills becomes the grid's DataSource, so bwExport's status changes and
        /// removals on it appear once the grid is refreshed.
        /// </summary>
        List<waybill> lWaybills = null;
        List<Shipping.CurrierList> lCurriers = null;
        List<Shipping.DeliveryType> lShippings = null;
        List<Delivery> lDeliveries = null;

        /// <summary>
        /// errMsg doubles as the outcome signal: the load completion binds the grid only when it is
        /// empty, and bwExport clears it at the start and shows any non-blank text when it
        /// finishes. error is set alongside it, but only the text decides what the user sees.
        /// </summary>
        private String errMsg = String.Empty;
        private bool error = false;
        /// <summary>
        /// Set by the menu handlers on the UI thread just before RunWorkerAsync. The IsBusy guard
        /// in those handlers keeps them from changing while bwExport is running.
        /// </summary>
        private long ShipmentId = 0;
        private Action ActionId = Action.Drukuj;

        /// <summary>
        /// Selects the branch in bwExport_DoWork and the wording of its error message in the catch.
        /// </summary>
        enum Action
        {
            Drukuj = 1,
            Usun = 2,
            Sprawdz = 3
        }

        /// <summary>
        /// ConnStrEmo is the connection string passed to every ModelPackage context that this form
        /// opens.
        /// </summary>
        private readonly string ConnStrEmo;
        private readonly string ConnStr;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadGridView dGVWaybill;
        private System.ComponentModel.BackgroundWorker bwLoad;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem drukujTSMI;
        private System.Windows.Forms.ToolStripMenuItem removeTSMI;
        private System.ComponentModel.BackgroundWorker bwExport;
        private System.Windows.Forms.ToolStripMenuItem sprawdToolStripMenuItem;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;

        /// <summary>
        /// The lists start out empty rather than null, so nothing that reads them before bwLoad
        /// finishes meets a null reference; bwLoad later replaces them.
        /// </summary>
        public listy_cs(string connStr, string connStrEmo)
        {
            InitializeComponent();
            lWaybills = new List<waybill>();
            lCurriers = new List<Shipping.CurrierList>();
            lShippings = new List<Shipping.DeliveryType>();
            lDeliveries = new List<Delivery>();
            errMsg = String.Empty;
            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
        }

        #region Główna część programu
        private void listy_cs_Load(object sender, EventArgs e)
        {
            // The waiting bar overlays the grid; it starts here and is stopped at the end of
            // bwLoad_RunWorkerCompleted whatever the outcome.
            radWaitingBar1.AssociatedControl = dGVWaybill;
            radWaitingBar1.StartWaiting();
            bwLoad.RunWorkerAsync();
        }
        #endregion

        #region bwLoad - odczyt danych z bazy
        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A context is opened for each run and disposed at the end; ToList materialises
                // the queries first, so the lists stay usable after disposal.
                using (ModelPackage context = new ModelPackage(ConnStrEmo))
                {
                    //list waybill
                    lWaybills = context.Waybills.Where(x => x.Setting == IdUstawienia).ToList();

                    // Carriers and delivery types come from Shipping rather than from this
                    // database context.
                    lCurriers = Shipping.GetCurriers();
                    lShippings = Shipping.DeliveryTypes;
                    lDeliveries = context.Deliveries.Where(x => x.delivery_Setting == IdUstawienia).ToList();
                    // dateDemo is today's midnight, and only waybills dated strictly after it are
                    // counted. Example: 11 waybills created today gives a count of 11, which is
                    // more than 10, so the lock is set; exactly 10 does not set it. A waybill
                    // stamped exactly 00:00:00 is not counted.
                    if (IsDemo)
                    {
                        DateTime today = DateTime.Now;
                        DateTime dateDemo = new DateTime(today.Year, today.Month, today.Day);
                        var listW = lWaybills.Where(x => x.Date > dateDemo).ToList();
                        if (listW.Count > 10)
                        {
                            isDemoLock = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A non-empty errMsg makes the completion handler show this text instead of
                // binding the grid; it is written to the event log only when evLog is set.
                errMsg = "Wystąpił błąd podczas odczytu danych. Szczegóły: " + ex.Message;
                if (evLog != null) { evLog.WriteEntry(errMsg, EventLogEntryType.Error); }
            }
        }

        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The grid is bound only after a load with no error and no demo lock; a locked demo
            // leaves the grid empty.
            if (errMsg == String.Empty)
            {
                if (!isDemoLock)
                {
                    // Columns are looked up by Name; InitializeComponent creates all three as
                    // GridViewComboBoxColumn, so the casts yield non-null. Each column maps the
                    // key stored on a waybill to display text, for example a template id mapped
                    // through delivery_Id to delivery_Name.
                    GridViewComboBoxColumn comboBoxColumn = dGVWaybill.Columns["Shipment_Name"] as GridViewComboBoxColumn;
                    comboBoxColumn.DataSource = lDeliveries;
                    comboBoxColumn.DisplayMember = "delivery_Name";
                    comboBoxColumn.ValueMember = "delivery_Id";

                    GridViewComboBoxColumn comboBoxCurrier = dGVWaybill.Columns["currier_Name"] as GridViewComboBoxColumn;
                    comboBoxCurrier.DataSource = lCurriers;
                    comboBoxCurrier.DisplayMember = "currValue";
                    comboBoxCurrier.ValueMember = "currKey";

                    GridViewComboBoxColumn comboBoxDelivery = dGVWaybill.Columns["delivery_Name"] as GridViewComboBoxColumn;
                    comboBoxDelivery.DataSource = lShippings;
                    comboBoxDelivery.DisplayMember = "Description";
                    comboBoxDelivery.ValueMember = "Id";
                    // The DataSource is set last, after the combo columns have their lookup
                    // sources, so the rows show display text as soon as they are bound.
                    dGVWaybill.DataSource = lWaybills;
                }
            }
            else
            {
                MessageBox.Show(errMsg, "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The demo notice appears on every load while IsDemo is true, even after a load error;
            // the lock notice is added only when the limit was exceeded.
            if (IsDemo)
            {
                MessageBox.Show("Uwaga! To jest wersja demonstracyjna umożliwiająca wygenerowanie maksymalnie 10 listów przewozowych dziennie.\r\nAby korzystać z programu bez ograniczeń skontaktuj się z działem sprzedaży Firma Przykładowa.", "OSTRZEŻENIE!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (isDemoLock)
                {
                    MessageBox.Show("UWAGA! Wygenerowałeś już dzisiaj 10 listów przewozowych. Nie możesz wygenerować kolejnego listu.\r\nJeśli chcesz uzyskać dostęp do wszystkich funkcji programu skontaktuj się z działem sprzedaży Firma Przykładowa.", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            radWaitingBar1.StopWaiting();
        }
        #endregion

        private void drukujTSMI_Click(object sender, EventArgs e)
        {
            // A click while bwExport is still running is ignored without a message.
            if (bwExport.IsBusy) return;
            //zaznaczone wiersze
            GridViewSelectedRowsCollection selectedRows = dGVWaybill.SelectedRows;
            if (dGVWaybill.SelectedRows.Count > 0)
            {
                ActionId = Action.Drukuj;
                // Cells[0] is the Id column because it is first in the AddRange order in
                // InitializeComponent. Only the first selected row is used even when several rows
                // are selected; FirstOrDefault cannot return null here because Count > 0 was
                // checked.
                ShipmentId = (long)selectedRows.FirstOrDefault().Cells[0].Value;
                radWaitingBar1.AssociatedControl = dGVWaybill;
                radWaitingBar1.StartWaiting();
                // The handler returns early while bwExport is still busy. ActionId and ShipmentId
                // are form fields, so they are set before the worker starts, which then reads them.
                bwExport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Musisz wskazać minimum jeden wiersz z danymi przesyłki.", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as drukujTSMI_Click, but it queues the delete action.
        /// </summary>
        private void removeTSMI_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            GridViewSelectedRowsCollection selectedRows = dGVWaybill.SelectedRows;
            if (dGVWaybill.SelectedRows.Count > 0)
            {
                ActionId = Action.Usun;
                ShipmentId = (long)selectedRows.FirstOrDefault().Cells[0].Value;
                radWaitingBar1.AssociatedControl = dGVWaybill;
                radWaitingBar1.StartWaiting();
                bwExport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Musisz wskazać minimum jeden wiersz z danymi przesyłki.", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region bwExport - eksport listów
        /// <summary>
        /// Runs on the worker thread and communicates only through fields: it reads ActionId,
        /// ShipmentId and the loaded lists, and it writes errMsg, error and lWaybills.
        /// </summary>
        private void bwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared at the start so that a run which finds no waybill or no matching template
            // leaves errMsg empty, and the completion handler then shows no message.
            errMsg = String.Empty;
            try
            {
                using (ModelPackage context = new ModelPackage(ConnStrEmo))
                {
                    // The waybill is re-read from the database by id instead of being taken from
                    // the grid row, so the action uses the stored values.
                    var xWaybill = context.Waybills.Where(x => x.Id == ShipmentId).FirstOrDefault();
                    if (xWaybill != null)
                    {
                        // The template has to match both the waybill's Template id and the current
                        // setting; when none matches, nothing happens and no message is produced.
                        var delivery = context.Deliveries.Where(x => (x.delivery_Id == xWaybill.Template && x.delivery_Setting == IdUstawienia)).FirstOrDefault();
                        if (delivery != null)
                        {
                            // sh comes from the delivery types loaded by bwLoad. Its Id selects
                            // the IParcel implementation, and its Currier selects the carrier
                            // whose Prefix keys the authorization taken from uDelivery.
                            var sh = lShippings.Where(x => x.Id == xWaybill.Shipment).FirstOrDefault();
                            IParcel wybraneKurier = Fabryka.WybierzSpedytora(sh.Id);
                            var ccp = Shipping.ChooseCurrier(Shipping.GetCurrierName(sh.Currier));
                            var auth = uDelivery.SetObject<AuthParcel>(ccp.Prefix);
                            switch (ActionId)
                            {
                                case Action.Sprawdz:
                                    // Null or empty identifiers are sent as empty strings; check,
                                    // delete and print all build the same InputLabel shape.
                                    var check = wybraneKurier.CheckPackage(new InputLabel
                                    {
                                        Authorization = auth,
                                        OrderId = (!string.IsNullOrEmpty(xWaybill.CurrierOrder) ? xWaybill.CurrierOrder : string.Empty),
                                        ShipmentId = (!string.IsNullOrEmpty(xWaybill.Number) ? xWaybill.Number : string.Empty),
                                        TrackingNumber = (!string.IsNullOrEmpty(xWaybill.TrackingNumber) ? xWaybill.TrackingNumber : string.Empty),
                                        LabelType = delivery.delivery_Label.GetValueOrDefault()
                                    });
                                    // A null result leaves errMsg empty, so the user sees no
                                    // message for this check.
                                    if (check != null)
                                    {
                                        if (check.Result)
                                        {
                                            error = false;
                                            errMsg = "Status: " + check.Status;
                                            // w1 is the object with the same id in the grid's
                                            // list. Updating it shows the new status without a
                                            // reload, while xWaybill is the entity that
                                            // SingleUpdate saves.
                                            var w1 = lWaybills.Where(x => x.Id == xWaybill.Id).FirstOrDefault();
                                            w1.State = check.Status;
                                            xWaybill.State = check.Status;
                                            // Copies the tracking number onto the grid item so
                                            // that it stays in step with the database entity.
                                            if (!string.IsNullOrEmpty(xWaybill.TrackingNumber))
                                            {
                                                w1.TrackingNumber = xWaybill.TrackingNumber;
                                                xWaybill.TrackingNumber = xWaybill.TrackingNumber;
                                            }
                                            context.SingleUpdate(xWaybill);
                                        }
                                        else
                                        {
                                            error = true;
                                            errMsg = "Wystąpił błąd: " + check.Message;
                                        }
                                    }
                                    break;
                                case Action.Usun:
                                    var delete = wybraneKurier.DeletePackage(new InputLabel
                                    {
                                        Authorization = auth,
                                        OrderId = (!string.IsNullOrEmpty(xWaybill.CurrierOrder) ? xWaybill.CurrierOrder : string.Empty),
                                        ShipmentId = (!string.IsNullOrEmpty(xWaybill.Number) ? xWaybill.Number : string.Empty),
                                        TrackingNumber = (!string.IsNullOrEmpty(xWaybill.TrackingNumber) ? xWaybill.TrackingNumber : string.Empty),
                                        LabelType = delivery.delivery_Label.GetValueOrDefault()
                                    });
                                    if (delete != null)
                                    {
                                        if (delete.Result)
                                        {
                                            //usunieto paczkę poprawnie
                                            error = false;
                                            errMsg = "Poprawnie usunięto paczkę z listu przewozowego: " + xWaybill.Number;
                                            // The database row is deleted and the grid item
                                            // removed only after the carrier reports that the
                                            // delete succeeded.
                                            context.SingleDelete(xWaybill);
                                            var waybill = lWaybills.Where(x => x.Id == xWaybill.Id).FirstOrDefault();
                                            lWaybills.Remove(waybill);
                                        }
                                        else
                                        {
                                            //błąd podczas kasowania paczki
                                            error = true;
                                            errMsg = "Wystąpił błąd: " + delete.Message;
                                        }
                                    }
                                    break;
                                case Action.Drukuj:
                                    //drukuj
                                    if (delivery.delivery_Printer == "5" || (string.IsNullOrEmpty(delivery.delivery_Printer)))
                                    {
                                        errMsg = string.Format("Uwaga! Brak wskazanej drukarki w rejestrach programu dla szablonu {0} - wskaż drukarkę zgodnie z instrukcją programu.", delivery.delivery_Name);
                                        error = true;
                                    }
                                    else
                                    {
                                        //Pobranie pliku z tabeli Waybill
                                        var res = UniversalControl.PrintFile("File", xWaybill.Id);
                                        if (res != null)
                                        {
                                            PrintPDF.PrintFile(res, delivery.delivery_Printer, evLog);
                                        }
                                        else
                                        {
                                            // When no stored file is found, the carrier is asked
                                            // for the label.
                                            var print = wybraneKurier.PrintLabel(new InputLabel
                                            {
                                                Authorization = auth,
                                                OrderId = (!string.IsNullOrEmpty(xWaybill.CurrierOrder) ? xWaybill.CurrierOrder : string.Empty),
                                                ShipmentId = (!string.IsNullOrEmpty(xWaybill.Number) ? xWaybill.Number : string.Empty),
                                                TrackingNumber = (!string.IsNullOrEmpty(xWaybill.TrackingNumber) ? xWaybill.TrackingNumber : string.Empty),
                                                LabelType = delivery.delivery_Label.GetValueOrDefault()
                                            });

                                            // On success the label is saved under the same "File"
                                            // key and waybill id that the branch above reads, and
                                            // then it is printed.
                                            if (print.Result)
                                            {
                                                UniversalControl.SaveFile("File", print.ContentLabel, xWaybill.Id);
                                                PrintPDF.PrintFile(print.ContentLabel, delivery.delivery_Printer, evLog);
                                                error = false;
                                                errMsg = "Wydrukowano list przewozowy: " + xWaybill.Number + " .\r\nDrukarka: " + delivery.delivery_Printer;
                                            }
                                            else
                                            {
                                                errMsg = "Wystąpił błąd: " + print.Message; error = true;
                                            }
                                        }
                                    }
                                    break;
                                // ActionId is only ever assigned one of the three named values, so
                                // this branch does not run.
                                default:
                                    //nic nie rób - błąd!
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ActionId still holds the value set by the menu handler, so the message names the
                // action that failed.
                error = true;
                switch (ActionId)
                {
                    case Action.Sprawdz:
                        errMsg = "Wystąpił błąd podczas sprawdzania listu przewozowego. Szczegóły: " + ex.Message;
                        break;
                    case Action.Usun:
                        errMsg = "Wystąpił błąd podczas usuwania listu przewozowego. Szczegóły: " + ex.Message;
                        break;
                    case Action.Drukuj:
                        errMsg = "Wystąpił błąd podczas wydruku listu przewozowego. Szczegóły: " + ex.Message;
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes both the template and the control so that status changes and removals made to
        /// lWaybills by the worker appear. The box is shown only for non-blank text and uses the
        /// information icon for both success and failure.
        /// </summary>
        private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dGVWaybill.MasterTemplate.Refresh();
            dGVWaybill.Refresh();
            if (!string.IsNullOrWhiteSpace(errMsg))
            {
                MessageBox.Show(errMsg, "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            radWaitingBar1.StopWaiting();
        }
        #endregion

        /// <summary>
        /// Same pattern as drukujTSMI_Click, but it queues the status check.
        /// </summary>
        private void sprawdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bwExport.IsBusy) return;
            //zaznaczone wiersze
            GridViewSelectedRowsCollection selectedRows = dGVWaybill.SelectedRows;
            if (dGVWaybill.SelectedRows.Count > 0)
            {
                ActionId = Action.Sprawdz;
                ShipmentId = (long)selectedRows.FirstOrDefault().Cells[0].Value;
                radWaitingBar1.AssociatedControl = dGVWaybill;
                radWaitingBar1.StartWaiting();
                bwExport.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Musisz wskazać minimum jeden wiersz z danymi przesyłki.", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// components owns contextMenuStrip1, which InitializeComponent created with that
        /// container, so disposing components also disposes the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with ten read-only columns. Id comes first, and the menu handlers rely
        /// on that through Cells[0]; the combo column Names are the ones looked up in
        /// bwLoad_RunWorkerCompleted. It also wires the three menu items and both workers' DoWork
        /// and RunWorkerCompleted events, and hooks Load, which starts the whole flow.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn2 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn3 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(listy_cs));
            windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            dGVWaybill = new Telerik.WinControls.UI.RadGridView();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            drukujTSMI = new System.Windows.Forms.ToolStripMenuItem();
            sprawdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeTSMI = new System.Windows.Forms.ToolStripMenuItem();
            bwLoad = new System.ComponentModel.BackgroundWorker();
            radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            bwExport = new System.ComponentModel.BackgroundWorker();
            windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            ((System.ComponentModel.ISupportInitialize)(dGVWaybill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dGVWaybill.MasterTemplate)).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // dGVWaybill
            // 
            dGVWaybill.ContextMenuStrip = contextMenuStrip1;
            dGVWaybill.Dock = System.Windows.Forms.DockStyle.Fill;
            dGVWaybill.Location = new System.Drawing.Point(0, 0);
            dGVWaybill.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            dGVWaybill.MasterTemplate.AllowAddNewRow = false;
            dGVWaybill.MasterTemplate.AllowCellContextMenu = false;
            dGVWaybill.MasterTemplate.AllowColumnChooser = false;
            dGVWaybill.MasterTemplate.AllowColumnHeaderContextMenu = false;
            dGVWaybill.MasterTemplate.AllowColumnReorder = false;
            dGVWaybill.MasterTemplate.AllowDeleteRow = false;
            dGVWaybill.MasterTemplate.AllowDragToGroup = false;
            dGVWaybill.MasterTemplate.AllowRowHeaderContextMenu = false;
            dGVWaybill.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.MaxWidth = 80;
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 80;
            gridViewTextBoxColumn2.FieldName = "Number";
            gridViewTextBoxColumn2.HeaderText = "Numer listu";
            gridViewTextBoxColumn2.Name = "Number";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 145;
            gridViewTextBoxColumn3.FieldName = "TrackingNumber";
            gridViewTextBoxColumn3.HeaderText = "Numer śledzenia";
            gridViewTextBoxColumn3.Name = "TrackingNumber";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 109;
            gridViewDateTimeColumn1.FieldName = "Date";
            gridViewDateTimeColumn1.HeaderText = "Data";
            gridViewDateTimeColumn1.Name = "Date";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 92;
            gridViewTextBoxColumn4.FieldName = "State";
            gridViewTextBoxColumn4.HeaderText = "Status";
            gridViewTextBoxColumn4.Name = "State";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 112;
            gridViewComboBoxColumn1.FieldName = "currier_Name";
            gridViewComboBoxColumn1.HeaderText = "Kurier";
            gridViewComboBoxColumn1.Name = "currier_Name";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 174;
            gridViewComboBoxColumn2.FieldName = "delivery_Name";
            gridViewComboBoxColumn2.HeaderText = "Usługa";
            gridViewComboBoxColumn2.Name = "delivery_Name";
            gridViewComboBoxColumn2.ReadOnly = true;
            gridViewComboBoxColumn2.Width = 150;
            gridViewComboBoxColumn3.FieldName = "Shipment_Name";
            gridViewComboBoxColumn3.HeaderText = "Szablon";
            gridViewComboBoxColumn3.Name = "Shipment_Name";
            gridViewComboBoxColumn3.ReadOnly = true;
            gridViewComboBoxColumn3.Width = 151;
            gridViewTextBoxColumn5.FieldName = "CurrierOrder";
            gridViewTextBoxColumn5.HeaderText = "Zamówienie";
            gridViewTextBoxColumn5.Name = "CurrierOrder";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 135;
            gridViewTextBoxColumn6.FieldName = "Setting";
            gridViewTextBoxColumn6.HeaderText = "Ustawienie";
            gridViewTextBoxColumn6.Name = "Setting";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 84;
            dGVWaybill.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn4,
            gridViewComboBoxColumn1,
            gridViewComboBoxColumn2,
            gridViewComboBoxColumn3,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6});
            dGVWaybill.MasterTemplate.EnableFiltering = true;
            dGVWaybill.MasterTemplate.EnableGrouping = false;
            dGVWaybill.MasterTemplate.ViewDefinition = tableViewDefinition1;
            dGVWaybill.Name = "dGVWaybill";
            dGVWaybill.ShowGroupPanel = false;
            dGVWaybill.Size = new System.Drawing.Size(1244, 459);
            dGVWaybill.TabIndex = 4;
            dGVWaybill.ThemeName = "Windows11";
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            drukujTSMI,
            sprawdToolStripMenuItem,
            removeTSMI});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(119, 70);
            // 
            // drukujTSMI
            // 
            drukujTSMI.Image = ((System.Drawing.Image)(resources.GetObject("drukujTSMI.Image")));
            drukujTSMI.Name = "drukujTSMI";
            drukujTSMI.Size = new System.Drawing.Size(118, 22);
            drukujTSMI.Text = "Drukuj";
            drukujTSMI.Click += new System.EventHandler(drukujTSMI_Click);
            // 
            // sprawdToolStripMenuItem
            // 
            sprawdToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sprawdToolStripMenuItem.Image")));
            sprawdToolStripMenuItem.Name = "sprawdToolStripMenuItem";
            sprawdToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            sprawdToolStripMenuItem.Text = "Sprawdź";
            sprawdToolStripMenuItem.Click += new System.EventHandler(sprawdToolStripMenuItem_Click);
            // 
            // removeTSMI
            // 
            removeTSMI.Image = ((System.Drawing.Image)(resources.GetObject("removeTSMI.Image")));
            removeTSMI.Name = "removeTSMI";
            removeTSMI.Size = new System.Drawing.Size(118, 22);
            removeTSMI.Text = "Usuń";
            removeTSMI.Click += new System.EventHandler(removeTSMI_Click);
            // 
            // bwLoad
            // 
            bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(bwLoad_DoWork);
            bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwLoad_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            radWaitingBar1.Location = new System.Drawing.Point(316, 172);
            radWaitingBar1.Name = "radWaitingBar1";
            radWaitingBar1.ShowText = true;
            radWaitingBar1.Size = new System.Drawing.Size(301, 94);
            radWaitingBar1.TabIndex = 6;
            radWaitingBar1.ThemeName = "Windows11";
            radWaitingBar1.WaitingIndicators.Add(dotsSpinnerWaitingBarIndicatorElement1);
            radWaitingBar1.WaitingIndicatorSize = new System.Drawing.Size(150, 100);
            radWaitingBar1.WaitingSpeed = 100;
            radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // bwExport
            // 
            bwExport.DoWork += new System.ComponentModel.DoWorkEventHandler(bwExport_DoWork);
            bwExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwExport_RunWorkerCompleted);
            // 
            // listy_cs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1244, 459);
            Controls.Add(radWaitingBar1);
            Controls.Add(dGVWaybill);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "listy_cs";
            Text = "Listy przewozowe";
            ThemeName = "Windows11";
            Load += new System.EventHandler(listy_cs_Load);
            ((System.ComponentModel.ISupportInitialize)(dGVWaybill.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dGVWaybill)).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }
    }
}
