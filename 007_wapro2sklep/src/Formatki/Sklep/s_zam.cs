/*
 * Loads shop orders on a background worker and merges the results into form state. Form load
 * starts the waiting bar and `bWload`, whose `DoWork` calls `Zaladuj`. `Zaladuj` first clears
 * stale order-processing markers for this shop setting, then calls `Zaladunek` either once or once
 * per marketplace. The results go into `lOrders`, `showOrder` and `errMsg`. Timing entries collect
 * in static fields that every instance of the form shares, through `AddDebug`.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry;
using bralaVik.Rejestry.Helpers;
using bralaVik.web;
using lormeVan.Set.Zamowienia;
using ixraLio.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using Delivery = wapro2sklep.model.Delivery;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : RadForm
    {
        public bool EnableB2B { get; set; }

        public bool EnableModule2sklep { get; set; }

        public string BWSUser { get; set; } = string.Empty;

        public string BWSPwd { get; set; } = string.Empty;

        public int? Days;

        /// <summary>
        /// When empty, `Zaladuj` makes a single load with no marketplace and the form's own
        /// `uProdukty`/`uWebserwis`. Otherwise it makes one load per entry, each with its own
        /// `Produkty` and `Webserwis` built for that place's `Id`.
        /// </summary>
        public List<MarketPlace> MyPlaces = new List<MarketPlace>();

        public Produkty uProdukty { get; set; }

        public Webserwis uWebserwis { get; set; }

        public Allegro uAllegro { get; set; }

        public SMTP uSMTP { get; set; }

        public SMS uSMS { get; set; }

        public EventLogHelper evLog { get; set; }

        public List<string> CurrentStates = new List<string>();

        public List<string> CurrentSources = new List<string>();

        public List<OrderViewModel> showOrder = new List<OrderViewModel>();

        public List<ReportViewModel> showReport = new List<ReportViewModel>();

        /// <summary>
        /// Replaced or rebuilt on every `Zaladuj` call, so it holds only the orders of the latest
        /// load.
        /// </summary>
        private List<dok> lOrders = new List<dok>();

        public List<int> OneOrderIDs = new List<int>();

        public List<long> ReprocessOrderIDs = new List<long>();

        public List<string> OrderNumbers = new List<string>();

        public bool UpdateOrderShopStatus { get; set; }

        public bool UpdateOrderOnlyStatus { get; set; }

        public bool UpdateOrderOnlyPayment { get; set; }

        public bool UpdateOrderOnlyPackage { get; set; }

        public bool WithOutPaymentTransaction { get; set; }

        public bool ZamUpdate { get; set; }

        public DateTime ZamUpdateData { get; set; }

        /// <summary>
        /// Chooses how `BrakStatusu` reports. When false it shows a message box and updates
        /// controls; when true it only writes to `evLog`, if that is set.
        /// </summary>
        public bool wTle;

        private readonly string ConnStrEmo;

        private readonly string ConnStr;

        private string errMsg = string.Empty;

        private bool przerwij = false;

        public int IdProgramu;

        private string typSklepu = string.Empty;

        public int FirmaId = 0;

        private string sygnatura = string.Empty;

        public int IdUstawienia;

        public static int IloscPrzetwarzanychZamowien = 0;

        private string License_User = string.Empty;

        private string License_Pwd = string.Empty;

        /// <summary>
        /// Static, so entries from every `s_zam` instance and every load pile up in one list.
        /// </summary>
        public static List<TimeDebug> Debugs { get; set; } = new List<TimeDebug>();

        /// <summary>
        /// Running sum of the rounded durations added by `AddDebug`; it only grows there.
        /// </summary>
        private static double TotalTime;

        /// <summary>
        /// Start time that `Zaladuj` passes to `AddDebug`, so its entry measures from this moment
        /// to the end of the load.
        /// </summary>
        private static DateTime dtStart;

        /// <summary>
        /// Rounds the elapsed seconds to two decimals before adding them to the total. For example,
        /// a start 1.237 s ago with a previous total of 2.5 gives Time 1.24 and Total 3.74.
        /// </summary>
        public static void AddDebug(InputDebug input)
        {
            var totalsec = (DateTime.Now - input.Start).TotalSeconds;
            var totalround = Math.Round(totalsec, 2);
            TotalTime += totalround;
            Debugs.Add(new TimeDebug
            {
                Time = totalround,
                Total = TotalTime,
                Description = input.Description
            });
        }

        /// <summary>
        /// Reading `AppSettings["project"]` with `ToString()` throws if that key is absent from the
        /// configuration. `ZamUpdate` false and `ZamUpdateData` 1900-01-01 are the defaults that
        /// `Zaladuj` passes on unless a caller changes them first.
        /// </summary>
        public s_zam(string connStr, string connStrEmo, int idProgramu, string user, string pwd)
        {
            InitializeComponent();
            sygnatura = ConfigurationManager.AppSettings["project"].ToString();
            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
            IdProgramu = idProgramu;
            ZamUpdateData = new DateTime(1900, 1, 1);
            ZamUpdate = false;
            License_User = user;
            License_Pwd = pwd;
        }

        private void s_zam_Load(object sender, EventArgs e)
        {
            HelpProvider helpProvider = new HelpProvider();
            helpProvider.HelpNamespace = "";
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(this, "");
            // The waiting bar is tied to `panel` and started before the worker runs, so it spins
            // for the whole background load.
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.StartWaiting();
            bWload.RunWorkerAsync();
        }

        private void BrakStatusu()
        {
            if (!wTle)
            {
                MessageBox.Show(this, wapro2sklep.Resources.AttributeProduct_NementInFilter, wapro2sklep.Resources.Products_Warning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                butExport.Enabled = false;
                panel.Visible = true;
                return;
            }
            if (evLog != null)
            {
                evLog.WriteEntry("Raport nie wyświetlony.", EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Runs on the worker thread and passes the worker itself on, so the load receives it as
        /// `LoadParameters.worker`.
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            Zaladuj((System.ComponentModel.BackgroundWorker)sender);
        }

        public void Zaladuj(System.ComponentModel.BackgroundWorker sender)
        {
            // Clearing processing markers older than 30 minutes comes before loading, so orders
            // left marked by an earlier run are not held back.
            RemoveProcessing(IdUstawienia);
            if (MyPlaces.Count == 0)
            {
                // With no marketplaces, the results of this single call replace all three result
                // fields outright.
                var loadRes = Zaladunek(new LoadParameters
                {
                    ReprocessOrderIDs = ReprocessOrderIDs,
                    MarketPlace = null,
                    WithOutProcessing = false,
                    UpdateOrderOnlyStatus = UpdateOrderOnlyStatus,
                    UpdateOrderOnlyPackage = UpdateOrderOnlyPackage,
                    UpdateOrderOnlyPayment = UpdateOrderOnlyPayment,
                    WithOutPaymentTransaction = WithOutPaymentTransaction,
                    ConnStrEmo = ConnStrEmo,
                    evLog = evLog,
                    IdUstawienia = IdUstawienia,
                    OneOrderIDs = OneOrderIDs,
                    OrderNumbers = OrderNumbers,
                    uProdukty = uProdukty,
                    uWebserwis = uWebserwis,
                    uSMTP = uSMTP,
                    ConnStr = ConnStr,
                    ZamUpdate = ZamUpdate,
                    ZamUpdateData = ZamUpdateData,
                    worker = sender,
                    CurrentSources = CurrentSources,
                    CurrentStates = CurrentStates
                });
                errMsg = loadRes.errMsg;
                lOrders = loadRes.lOrders;
                showOrder = loadRes.showOrder;
            }
            else
            {
                // All three results are reset before the loop, because each place's results are
                // appended and must not mix with a previous run.
                errMsg = string.Empty;
                lOrders = new List<dok>();
                showOrder = new List<OrderViewModel>();
                foreach (var place in MyPlaces)
                {
                    var loadRes = Zaladunek(new LoadParameters
                    {
                        ReprocessOrderIDs = ReprocessOrderIDs,
                        MarketPlace = place.Id,
                        WithOutProcessing = false,
                        UpdateOrderOnlyStatus = UpdateOrderOnlyStatus,
                        UpdateOrderOnlyPackage = UpdateOrderOnlyPackage,
                        UpdateOrderOnlyPayment = UpdateOrderOnlyPayment,
                        WithOutPaymentTransaction = WithOutPaymentTransaction,
                        ConnStrEmo = ConnStrEmo,
                        evLog = evLog,
                        IdUstawienia = IdUstawienia,
                        OneOrderIDs = OneOrderIDs,
                        OrderNumbers = OrderNumbers,
                        uProdukty = new Produkty(Form1.GetConnStr("products", 10), Resources.Products_Warning, IdUstawienia, place.Id),
                        uWebserwis = new Webserwis(Form1.GetConnStr("webserwis", 10), Resources.ConfigSettings_Warning, IdUstawienia, place.Id),
                        uSMTP = uSMTP,
                        ConnStr = ConnStr,
                        ZamUpdate = ZamUpdate,
                        ZamUpdateData = ZamUpdateData,
                        worker = sender,
                        CurrentSources = CurrentSources,
                        CurrentStates = CurrentStates
                    });
                    lOrders.AddRange(loadRes.lOrders);
                    showOrder.AddRange(loadRes.showOrder);
                    // Errors from places are concatenated with no separator. Each failing place is
                    // also logged with its name, so the log tells which place failed.
                    if (!string.IsNullOrEmpty(loadRes.errMsg))
                    {
                        errMsg += loadRes.errMsg;
                        if (evLog != null)
                        {
                            evLog.WriteEntry(string.Format(wapro2sklep.Resources.EventLog_PlaceLoadZam, place.Name, loadRes.errMsg), bralaVik.Helpers.New.EventType.Error);
                        }
                    }
                }
            }

            // Recorded after both branches, so one timing entry covers the whole load, whatever
            // the number of places.
            AddDebug(new lormeVan.Set.Zamowienia.InputDebug
            {
                Description = "wapro2sklep",
                Start = dtStart
            });
        }

        /// <summary>
        /// Returns true as soon as an entry of `line` has no order line with the same product, or
        /// differs from it in gross price or quantity. Otherwise it returns false, and an empty
        /// `line` gives false. Order lines whose product is absent from `line` do not make it true.
        /// Example: product 5 at price 10, qty 2 against a stored line at price 10, qty 3 gives
        /// true.
        /// </summary>
        private static bool ChangeOfLines(long id, System.Collections.ArrayList line, List<zamowienia_lines> docLines, List<Delivery> SKUDostawa)
        {
            bool wynik = false;
            foreach (dok_line l in line)
            {
                // If several stored lines share the product, only the first one is compared.
                zamowienia_lines zl = docLines.Where(d => d.lzl_Product == l.ProductId).FirstOrDefault();
                if (zl == null)
                {
                    return true;
                }
                else if (zl.lzl_Price != l.CenaBrutto || zl.lzl_Qty != l.Ilosc)
                {
                    return true;
                }

                wynik = false;
            }
            return wynik;
        }

        /// <summary>
        /// Deletes order-type processing rows for the given shop setting whose date is at or before
        /// 30 minutes ago. At 12:00, rows stamped 11:30 or earlier go, while 11:31 stays. Any
        /// exception, for example from the database, is caught and discarded, so loading goes on
        /// either way.
        /// </summary>
        private static void RemoveProcessing(int IdUstawienia)
        {
            var dateRemove = DateTime.Now.AddMinutes(-30);
            try
            {
                using (emow2s mag = new emow2s(Form1.GetConnStr("ecommerce", 10)))
                {
                    var processings = mag.Document_Processings.Where(
                        p => p.proc_TypeId == (int)TypeProcessing.Zamowienie &&
                        p.proc_SklepId == IdUstawienia &&
                        p.proc_Date <= dateRemove).ToList();
                    // Skips the bulk delete when nothing matched.
                    if (processings.Count > 0)
                    {
                        mag.BulkDelete(processings);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds a SQL Server login string with SQL authentication. With the default `TimeOut` of
        /// 0, the connect timeout is 0, which means waiting without limit. `PersistSecurityInfo`
        /// true keeps the password readable in the connection's `ConnectionString` after it opens.
        /// </summary>
        public static string BuildConnectionString(string databaseName, string userName, string pwd, string server, int TimeOut = 0)
        {
            return new SqlConnectionStringBuilder
            {
                DataSource = server,
                PersistSecurityInfo = true,
                InitialCatalog = databaseName,
                ApplicationName = "APP_NAME",
                ConnectTimeout = TimeOut,
                IntegratedSecurity = false,
                UserID = userName,
                Password = pwd
            }.ToString();
        }
    }
}
