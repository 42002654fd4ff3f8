/*
 * Defines a Telerik form that drives order and waybill work from several connection strings and a
 * block of externally set query strings, flags and user settings. The constructor builds the
 * designer controls, stores the connection data in read-only fields and starts ErpQueue with the
 * ConnStrEmo string. When the form loads, it starts a waiting animation over the main panel and
 * hands the initial loading to the bwLoad background worker. Lookup lists, an order queue with its
 * own lock object, and error state are held in fields so that the UI and the background workers
 * can share them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using calbetro.Connection.Connection.Configuration;

namespace ixraLio.Parcel.Formatki {
    public partial class Orders_cs : Telerik.WinControls.UI.RadForm {
        public bool AdresDostawyzKontrahenta { get; set; } = false;

        private string DeliveryPointbyERP { get; set; } = string.Empty;

        public bool UserIsAddressEditable { get; set; } = true;

        public string UserPrinter { get; set; } = string.Empty;

        /// <summary>
        /// Nullable, so null means no printer type has been chosen, which is distinct from any
        /// numeric type value.
        /// </summary>
        public int? UserTypePrinter { get; set; }

        public int MyFlagId { get; set; }

        private Telerik.WinControls.UI.GridDataView dataView;

        public bool IsCheckFileBWS { get; set; } = false;

        public string UserBSW { get; set; } = string.Empty;

        public Guid? EmoUserID { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, so code can add items or enumerate it before
        /// anything assigns a new list.
        /// </summary>
        public List<UniversalControl.ItemPack> lItems { get; set; } = new List<UniversalControl.ItemPack>();
        public string EmoAppVersion { get; set; } = String.Empty;

        public int UserID { get; set; }

        private ixraLio.Parcel.model.waybill_prepare OrderAsync;

        /// <summary>
        /// A dedicated lock object for _ordersQueue, because Queue&lt;T&gt; is not thread-safe and
        /// this form runs several BackgroundWorkers. It is readonly, so every lock statement uses
        /// the same instance.
        /// </summary>
        private readonly object _queueLock = new object();

        /// <summary>
        /// Processes items in FIFO order: the first order enqueued is the first order dequeued.
        /// </summary>
        private readonly Queue<UniversalControl.Order> _ordersQueue = new Queue<UniversalControl.Order>();

        private List<UniversalControl.Order> lOrders = new List<UniversalControl.Order>();

        private List<Shipping.PackagePack> ManyPackages { get; set; } = new List<Shipping.PackagePack>();

        private List<UniversalControl.Order> lOrdersShipping = new List<UniversalControl.Order>();

        public List<UniversalControl.Flag> lFlags { get; set; } = new List<UniversalControl.Flag>();

        private List<Shipping.CurrierList> lCurriers = new List<Shipping.CurrierList>();

        private List<Shipping.DeliveryType> lShippings = new List<Shipping.DeliveryType>();

        private List<UniversalControl.MiejsceDostawy> lDeliveryAddress = new List<UniversalControl.MiejsceDostawy>();

        private List<ixraLio.Parcel.model.Delivery> lDeliveries = new List<ixraLio.Parcel.model.Delivery>();

        private List<UniversalControl.Field> lFields { get; set; } = new List<UniversalControl.Field>();

        private List<ixraLio.Parcel.model.sklepy> lShops = new List<ixraLio.Parcel.model.sklepy>();

        /// <summary>
        /// Defaults to false with an empty errMsg, so a run that reports no problem leaves both
        /// fields in their initial state.
        /// </summary>
        private bool error = false;

        private string errMsg = string.Empty;

        private List<Shipping.PackageType> lTypes = new List<Shipping.PackageType>();

        public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain { get; set; }

        public string EmoProgramName { get; set; } = string.Empty;


        #region świtch przy pakowaniu
        public List<int> OrderIDs { get; set; } = new List<int>();

        public string PoleSpedytor { get; set; } = string.Empty;

        public string PolePaczki { get; set; } = string.Empty;

        /// <summary>
        /// Unlike the other query strings in this region, this one has no initializer, so it stays
        /// null until a caller assigns it.
        /// </summary>
        public string QueryCreatingParcel { get; set; }

        public string QueryPakowanieItem { get; set; } = string.Empty;

        public string QueryPakowanieItemJoin { get; set; } = string.Empty;

        public string QueryPakowanieItemField { get; set; } = string.Empty;

        public string QueryDeliveryAddress { get; set; } = string.Empty;

        public string QueryFlag { get; set; } = string.Empty;

        public List<int> Settings { get; set; } = new List<int>();

        public int IdProgramu { get; set; }

        public int Days { get; set; }

        public int IdUstawienia { get; set; }

        public string QueryPakowanieLocation { get; set; } = string.Empty;

        public string QueryPakowanieLocationJoin { get; set; } = string.Empty;

        #endregion

        /// <summary>
        /// The empty initializer is always replaced, because the constructor assigns urlAPI. A
        /// readonly field may still be set inside the constructor.
        /// </summary>
        private readonly string UrlAPI = String.Empty;

        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        /// <summary>
        /// These fields are readonly and set only in the constructor, so they cannot be swapped
        /// after the form is built.
        /// </summary>
        private readonly string ConnStrEmo;
        private readonly string ConnStr;
        private readonly string ERPDB;
        private readonly bool OnlyOneConnection;
        private readonly IDbConnectionConfigurationParameters AppConfig;

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadGridView dGVOrders;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private BackgroundWorker bwLoad;
        private BackgroundWorker bwMake;
        private TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadButton rButMake;
        private Telerik.WinControls.UI.RadPanel rPMain;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiShowAddresses;
        private ToolStripMenuItem tsmiMakeWayBill;
        private ToolStripMenuItem tsmiCODPayment;
        private BackgroundWorker bwAsync;
        private ToolStripMenuItem tsmIRemovePrepareWaybill;
        private ToolStripMenuItem porównajOfertyToolStripMenuItem;


        /// <summary>
        /// InitializeComponent runs first so the designer-created controls and workers exist before
        /// anything else uses them. ErpQueue.Start is called each time a form instance is
        /// constructed.
        /// </summary>
        public Orders_cs(string connStr, string connStrEmo, string erpDB, IDbConnectionConfigurationParameters appConfig, string urlAPI, bool onlyOneConnection) {
            InitializeComponent();

            ConnStrEmo = connStrEmo;
            ConnStr = connStr;
            ERPDB = erpDB;
            AppConfig = appConfig;
            OnlyOneConnection = onlyOneConnection;
            UrlAPI = urlAPI;
            ErpQueue.Start(ConnStrEmo);
        }

        /// <summary>
        /// AssociatedControl makes the waiting bar show its animation over rPMain. RunWorkerAsync
        /// then moves the load off the UI thread, and it throws InvalidOperationException if bwLoad
        /// is already busy.
        /// </summary>
        private void Orders_cs_Load(object sender, EventArgs e) {
            radWaitingBar1.AssociatedControl = rPMain;
            radWaitingBar1.StartWaiting();
            bwLoad.RunWorkerAsync();
        }
    }
}
