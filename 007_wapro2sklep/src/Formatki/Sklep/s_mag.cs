/*
 * A Telerik dialog that lists the warehouses for one shop setting and stores which are exported,
 * their order and their flags. On load, a background worker reads warehouses from the ERP
 * database, or from several databases, through SQL templates in the app settings. It then syncs
 * the magazyny_kolejnosc table behind ConnStrEmo by inserting missing rows and renaming changed
 * ones, and binds the shop's rows to the grid. Each grid edit is written back at once. Saving or
 * closing writes the exported ids into uProdukty.Stan, so uProdukty, IdUstawienia and FirmaId must
 * be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.Entity;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
  public class s_mag : RadForm
  {
    /// <summary>
    /// Stored order rows for IdUstawienia, loaded last by WczytajUzupelnijMagazynyKolejnosc and
    /// used as the grid's data source.
    /// </summary>
    private List<magazyny_kolejnosc> lWareHouse = new List<magazyny_kolejnosc>();
    /// <summary>
    /// Warehouses read from the ERP side. The base query replaces this list, and each extra
    /// database appends to it.
    /// </summary>
    private List<s_mag.Magazyny> lMagazyny = new List<s_mag.Magazyny>();
    private string magXml = string.Empty;
    /// <summary>
    /// Comma-separated warehouse ids copied from uProdukty.Stan on load. sprMagazyn checks it to
    /// preset the export flag of newly inserted rows.
    /// </summary>
    private string Magazyn = string.Empty;
    /// <summary>
    /// Holds the message of an exception thrown during the background load; cleared when saving
    /// starts.
    /// </summary>
    private string errMsg = string.Empty;
    /// <summary>
    /// Shop setting key; every magazyny_kolejnosc query here filters on mag_SklepId equal to this.
    /// </summary>
    public int IdUstawienia;
    /// <summary>
    /// Substituted into the QueryMagazyn and QueryMagazynMono templates; the multi-company query
    /// does not use it.
    /// </summary>
    public int FirmaId;
    private EventLogHelper eventLogHelper;
    private Produkty produkty;
    private readonly string ConnStr;
    private readonly string ConnStrEmo;
    private IContainer components;
    private RadPanel panel1;
    private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
    private RadGridView dgvMagazyny;
    private RadWaitingBar radWaitingBar1;
    private BackgroundWorker bWeksport;
    private RadPanel panel2;
    private TableLayoutPanel tableLayoutPanel1;
    private RadButton butZapisz;
    private BackgroundWorker bwLoad;
    private DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
    private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
    private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;

    /// <summary>
    /// ConnStr is used only for the ERP warehouse queries; ConnStrEmo is used for the
    /// magazyny_kolejnosc table.
    /// </summary>
    public s_mag(string connStr, string connStrEmo)
    {
      this.InitializeComponent();
      this.ConnStr = connStr;
      this.ConnStrEmo = connStrEmo;
    }

    /// <summary>
    /// Magazyn is copied before the worker starts because NowyMagazynKolejnosc reads it on the
    /// worker thread. The waiting bar covers the grid until bwLoad_RunWorkerCompleted stops it.
    /// </summary>
    private void s_mag_Load(object sender, EventArgs e)
    {
      HelpProvider helpProvider = new HelpProvider();
      helpProvider.HelpNamespace = "help_wapro2s.chm";
      helpProvider.SetHelpNavigator((Control) this, HelpNavigator.Topic);
      helpProvider.SetHelpKeyword((Control) this, "Sklep/sklep_magazyny.htm");
      this.Magazyn = this.uProdukty.Stan;
      this.bwLoad.RunWorkerAsync();
      this.radWaitingBar1.AssociatedControl = (Control) this.dgvMagazyny;
      this.radWaitingBar1.StartWaiting();
    }

    public EventLogHelper evLog
    {
      get
      {
        return this.eventLogHelper;
      }
      set
      {
        this.eventLogHelper = value;
      }
    }

    public Produkty uProdukty
    {
      get
      {
        return this.produkty;
      }
      set
      {
        this.produkty = value;
      }
    }

    /// <summary>
    /// Sums the UTF-16 code values of the name, e.g. "AB" gives 65 + 66 = 131. WczytajMagazyny
    /// multiplies this by 100000, which gives 13,100,000 for "AB", and passes it into the
    /// per-database query template. A null name throws.
    /// </summary>
    public static int GetNumber(string dbName)
    {
      int codeSum = 0;
      foreach (char ch in dbName.ToCharArray())
        codeSum += Convert.ToInt32(ch);
      return codeSum;
    }

    /// <summary>
    /// With multi-database stock enabled and a non-empty list, it loads the base warehouses from
    /// ConnStr and then appends the result of each listed database. Otherwise it runs only the
    /// single-company query. In both branches CzyStanWieleFirm swaps in the multi-company query.
    /// "COURIER_SKLEP" is passed as the only positional SQL parameter.
    /// </summary>
    private void WczytajMagazyny(string ConnStr)
    {
      if (this.uProdukty.CzyStanWieleBaz && !string.IsNullOrEmpty(this.uProdukty.StanWieleBaz))
      {
        string query = string.Format(ConfigurationManager.AppSettings["QueryMagazyn"].ToString(), this.FirmaId.ToString());
        if (this.uProdukty.CzyStanWieleFirm)
          query = ConfigurationManager.AppSettings["QueryWielefirmyMagazyn"].ToString();
        using (emow2s emow2s = new emow2s(ConnStr))
        {
          object[] queryParams = new object[1]
          {
            "COURIER_SKLEP"
          };
          this.lMagazyny = ((IEnumerable<s_mag.Magazyny>) emow2s.Database.SqlQuery<s_mag.Magazyny>(query, queryParams)).ToList<s_mag.Magazyny>();
        }
        // Names are not trimmed, so "A, B" yields " B" as the second database name.
        string[] dbNames = this.uProdukty.StanWieleBaz.Split(',');
        foreach (string dbName in dbNames)
        {
          try
          {
            int number = s_mag.GetNumber(dbName) * 100000;
            string dbQuery = string.Format(ConfigurationManager.AppSettings["QueryWielebaz"].ToString(), dbName, number);
            // The "@symbol" placeholder becomes "name..", the SQL Server prefix that qualifies
            // objects with the database name.
            string sql = dbQuery.Replace("@symbol", string.Format("{0}..", dbName));
            using (emow2s emow2s = new emow2s(Form1.GetConnStr(dbName, 10)))
            {
              object[] queryParams = new object[1]
              {
                "COURIER_SKLEP"
              };
              List<s_mag.Magazyny> dbWarehouses = ((IEnumerable<s_mag.Magazyny>) emow2s.Database.SqlQuery<s_mag.Magazyny>(sql, queryParams)).ToList<s_mag.Magazyny>();
              if (dbWarehouses != null && dbWarehouses.Count > 0)
                this.lMagazyny.AddRange((IEnumerable<s_mag.Magazyny>) dbWarehouses);
            }
          }
          catch (Exception ex)
          {
            // A failing database is skipped so the others still load. Without evLog the error is
            // dropped silently.
            if (this.evLog != null)
              this.evLog.WriteEntry("Konet:" + ex.Message, EventLogEntryType.Error);
          }
        }
      }
      else
      {
        string query = string.Format(ConfigurationManager.AppSettings["QueryMagazynMono"].ToString(), this.FirmaId.ToString());
        if (this.uProdukty.CzyStanWieleFirm)
          query = ConfigurationManager.AppSettings["QueryWielefirmyMagazyn"].ToString();
        using (emow2s emow2s = new emow2s(ConnStr))
        {
          object[] queryParams = new object[1]{ "COURIER_SKLEP" };
          this.lMagazyny = ((IEnumerable<s_mag.Magazyny>) emow2s.Database.SqlQuery<s_mag.Magazyny>(query, queryParams)).ToList<s_mag.Magazyny>();
        }
      }
    }

    /// <summary>
    /// Order matters here: missing rows are inserted first, then stored names that differ from ERP
    /// names are updated, and only then are the rows reloaded into lWareHouse. Any exception is
    /// logged, or ignored when evLog is null, and leaves lWareHouse as it was, which is empty on
    /// first load.
    /// </summary>
    private void WczytajUzupelnijMagazynyKolejnosc()
    {
      try
      {
        using (emow2s emow2s = new emow2s(this.ConnStrEmo))
        {
          // The enumerable from WczytajBrakujaceMagazynyKolejnosc is lazy; it is evaluated here,
          // before the rename join reads the table.
          emow2s.BulkInsert<magazyny_kolejnosc>(this.WczytajBrakujaceMagazynyKolejnosc(emow2s));
          List<magazyny_kolejnosc> zmienione = emow2s.magazyny_kolejnosc.Where<magazyny_kolejnosc>((Expression<Func<magazyny_kolejnosc, bool>>) (s => s.mag_SklepId == this.IdUstawienia)).ToList<magazyny_kolejnosc>().Join((IEnumerable<s_mag.Magazyny>) this.lMagazyny, (Func<magazyny_kolejnosc, int>) (s => s.mag_MagazynId), (Func<s_mag.Magazyny, int>) (t => t.mag_Id), (Func<magazyny_kolejnosc, s_mag.Magazyny, StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>>) ((s, t) => new StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>(s, t))).Where<StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>>((Func<StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>, bool>) (a => a.db.mag_NazwaMagazynu != a.erp.mag_Nazwa)).Select<StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>, magazyny_kolejnosc>((Func<StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>, magazyny_kolejnosc>) (a => new magazyny_kolejnosc()
          {
            mag_Eskport = a.db.mag_Eskport,
            mag_MagazynId = a.db.mag_MagazynId,
            mag_NazwaMagazynu = a.erp.mag_Nazwa,
            mag_Order = a.db.mag_Order,
            mag_SklepId = a.db.mag_SklepId,
            mag_Orders = a.db.mag_Orders,
            mag_Reservation = false,
            mag_Substract = false
          })).ToList<magazyny_kolejnosc>();
          if (zmienione.Count > 0)
          {
            foreach (magazyny_kolejnosc zmieniony in zmienione)
            {
              // The projected objects are not tracked by the context, so the stored entity is
              // fetched again and only its name is changed.
              magazyny_kolejnosc magazynyKolejnosc = emow2s.magazyny_kolejnosc.Where<magazyny_kolejnosc>((Expression<Func<magazyny_kolejnosc, bool>>) (s => s.mag_SklepId == this.IdUstawienia && s.mag_MagazynId == zmieniony.mag_MagazynId)).FirstOrDefault<magazyny_kolejnosc>();
              // Names are cut to 255 characters, e.g. a 300-character name keeps its first 255.
              if (magazynyKolejnosc != null)
                magazynyKolejnosc.mag_NazwaMagazynu = zmieniony.mag_NazwaMagazynu.Length <= (int) byte.MaxValue ? zmieniony.mag_NazwaMagazynu : zmieniony.mag_NazwaMagazynu.Substring(0, (int) byte.MaxValue);
            }
            emow2s.SaveChanges();
          }
          this.lWareHouse = emow2s.magazyny_kolejnosc.Where<magazyny_kolejnosc>((Expression<Func<magazyny_kolejnosc, bool>>) (s => s.mag_SklepId == this.IdUstawienia)).ToList<magazyny_kolejnosc>();
        }
      }
      catch (Exception ex)
      {
        if (this.evLog == null)
          return;
        this.evLog.WriteEntry("WczytajUzupelnijMagazynyKolejnosc:" + ex.Message, bralaVik.Helpers.New.EventType.Error);
      }
    }

    /// <summary>
    /// Left-joins the shop's stored rows to lMagazyny by warehouse id. Rows with no ERP match are
    /// bulk-deleted, and nothing is sent when none are found.
    /// </summary>
    private void KasowanieUsunietychMagazynow(emow2s emow2s)
    {
      List<magazyny_kolejnosc> removedRows = emow2s.magazyny_kolejnosc.Where<magazyny_kolejnosc>((Expression<Func<magazyny_kolejnosc, bool>>) (s => s.mag_SklepId == this.IdUstawienia)).ToList<magazyny_kolejnosc>().GroupJoin((IEnumerable<s_mag.Magazyny>) this.lMagazyny, (Func<magazyny_kolejnosc, int>) (s => s.mag_MagazynId), (Func<s_mag.Magazyny, int>) (t => t.mag_Id), (Func<magazyny_kolejnosc, IEnumerable<s_mag.Magazyny>, StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>>) ((s, t) => new StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>(s, t.FirstOrDefault<s_mag.Magazyny>()))).Where<StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>>((Func<StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>, bool>) (a => a.erp == null)).Select<StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>, magazyny_kolejnosc>((Func<StoredAndErpWarehouse<magazyny_kolejnosc, s_mag.Magazyny>, magazyny_kolejnosc>) (a => a.db)).ToList<magazyny_kolejnosc>();
      if (removedRows.Count <= 0)
        return;
      emow2s.BulkDelete<magazyny_kolejnosc>((IEnumerable<magazyny_kolejnosc>) removedRows);
    }

    /// <summary>
    /// Left-joins lMagazyny to the shop's stored rows; every ERP warehouse with no stored row
    /// becomes a new row through NowyMagazynKolejnosc.
    /// </summary>
    private IEnumerable<magazyny_kolejnosc> WczytajBrakujaceMagazynyKolejnosc(emow2s emow2s)
    {
      List<s_mag.Magazyny> lMagazyny = this.lMagazyny;
      return lMagazyny.GroupJoin((IEnumerable<magazyny_kolejnosc>) emow2s.magazyny_kolejnosc.Where<magazyny_kolejnosc>((Expression<Func<magazyny_kolejnosc, bool>>) (s => s.mag_SklepId == this.IdUstawienia)), (Func<s_mag.Magazyny, int>) (s => s.mag_Id), (Func<magazyny_kolejnosc, int>) (s => s.mag_MagazynId), (Func<s_mag.Magazyny, IEnumerable<magazyny_kolejnosc>, ErpAndStoredWarehouse<s_mag.Magazyny, magazyny_kolejnosc>>) ((s, t) => new ErpAndStoredWarehouse<s_mag.Magazyny, magazyny_kolejnosc>(s, t.FirstOrDefault<magazyny_kolejnosc>()))).Where<ErpAndStoredWarehouse<s_mag.Magazyny, magazyny_kolejnosc>>((Func<ErpAndStoredWarehouse<s_mag.Magazyny, magazyny_kolejnosc>, bool>) (a => a.db == null)).Select<ErpAndStoredWarehouse<s_mag.Magazyny, magazyny_kolejnosc>, magazyny_kolejnosc>(new Func<ErpAndStoredWarehouse<s_mag.Magazyny, magazyny_kolejnosc>, magazyny_kolejnosc>(this.NowyMagazynKolejnosc));
    }

    /// <summary>
    /// Exact string match against each comma-separated entry, e.g. "3" matches in "1,3" but not in
    /// "1, 3".
    /// </summary>
    private bool sprMagazyn(string _mag)
    {
      bool found = false;
      foreach (string strB in this.Magazyn.Split(','))
      {
        if (strB == _mag)
        {
          found = true;
          break;
        }
      }
      return found;
    }

    /// <summary>
    /// Rebuilds Stan from the export flags stored in the database, not from the grid. Grid edits
    /// are already persisted by dgvMagazyny_RowsChanged.
    /// </summary>
    private void sklep_mag_FormClosing(object sender, FormClosingEventArgs e)
    {
      using (emow2s emow2s = new emow2s(this.ConnStrEmo))
      {
        List<int> exportedIds = emow2s.magazyny_kolejnosc.Where<magazyny_kolejnosc>((Expression<Func<magazyny_kolejnosc, bool>>) (s => s.mag_SklepId == this.IdUstawienia && s.mag_Eskport == true)).Select<magazyny_kolejnosc, int>((Expression<Func<magazyny_kolejnosc, int>>) (s => s.mag_MagazynId)).ToList<int>();
        this.uProdukty.Stan = string.Join<int>(",", (IEnumerable<int>) exportedIds);
        this.uProdukty.Save();
      }
    }

    /// <summary>
    /// Exceptions are caught into errMsg so the completion handler still runs and stops the waiting
    /// bar.
    /// </summary>
    private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
    {
      try
      {
        this.WczytajMagazyny(this.ConnStr);
        this.WczytajUzupelnijMagazynyKolejnosc();
      }
      catch (Exception ex)
      {
        this.errMsg = ex.Message;
      }
    }

    /// <summary>
    /// Runs on the UI thread, so binding the list filled by the worker is safe here.
    /// </summary>
    private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      this.dgvMagazyny.DataSource = this.lWareHouse;
      this.radWaitingBar1.StopWaiting();
      this.radWaitingBar1.ResetWaiting();
    }

    /// <summary>
    /// Same work as sklep_mag_FormClosing, but on a worker thread. For example, rows 2 and 7
    /// flagged for export give Stan "2,7".
    /// </summary>
    private void bWeksport_DoWork(object sender, DoWorkEventArgs e)
    {
      using (emow2s emow2s = new emow2s(this.ConnStrEmo))
      {
        List<int> exportedIds = emow2s.magazyny_kolejnosc.Where<magazyny_kolejnosc>((Expression<Func<magazyny_kolejnosc, bool>>) (s => s.mag_SklepId == this.IdUstawienia && s.mag_Eskport == true)).Select<magazyny_kolejnosc, int>((Expression<Func<magazyny_kolejnosc, int>>) (s => s.mag_MagazynId)).ToList<int>();
        this.uProdukty.Stan = string.Join<int>(",", (IEnumerable<int>) exportedIds);
        this.uProdukty.Save();
      }
    }

    /// <summary>
    /// Answering Yes closes the form, which triggers sklep_mag_FormClosing and saves Stan a second
    /// time.
    /// </summary>
    private void bWeksport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (MessageBox.Show((IWin32Window) this, "Ustawienia zostaly zapisane. Zamknąć?", "Zapisywanie", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
        return;
      this.Close();
    }

    /// <summary>
    /// Only the first item of the change is handled. Cells are read by column name and cast
    /// directly, so a null or mistyped value throws and the catch silently discards the edit.
    /// mag_Reservation is always reset to false.
    /// </summary>
    private void dgvMagazyny_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
      if (e.NewItems == null || e.NewItems.Count <= 0)
        return;
      try
      {
        GridViewDataRowInfo gridViewDataRowInfo = e.NewItems[0] as GridViewDataRowInfo;
        if (gridViewDataRowInfo == null)
          return;
        using (emow2s emow2s = new emow2s(this.ConnStrEmo))
        {
          int order = (int) gridViewDataRowInfo.Cells["mag_Order"].Value;
          int magazynId = (int) gridViewDataRowInfo.Cells["mag_MagazynId"].Value;
          bool eksport = (bool) gridViewDataRowInfo.Cells["mag_Eskport"].Value;
          bool orders = (bool) gridViewDataRowInfo.Cells["mag_Orders"].Value;
          int substract = (bool) gridViewDataRowInfo.Cells["mag_Substract"].Value ? 1 : 0;
          magazyny_kolejnosc entity = emow2s.magazyny_kolejnosc.Where<magazyny_kolejnosc>((Expression<Func<magazyny_kolejnosc, bool>>) (s => s.mag_SklepId == this.IdUstawienia && s.mag_MagazynId == magazynId)).FirstOrDefault<magazyny_kolejnosc>();
          if (entity != null)
          {
            entity.mag_Orders = orders;
            entity.mag_Eskport = eksport;
            entity.mag_Order = order;
            entity.mag_Substract = substract != 0;
            entity.mag_Reservation = false;
            emow2s.SingleUpdate<magazyny_kolejnosc>(entity);
          }
        }
      }
      catch
      {
        return;
      }
    }

    /// <summary>
    /// RunWorkerAsync throws InvalidOperationException if a previous save is still running.
    /// </summary>
    private void butZapisz_Click(object sender, EventArgs e)
    {
      this.errMsg = string.Empty;
      this.bWeksport.RunWorkerAsync();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Grid columns bind by FieldName to magazyny_kolejnosc properties. Because AutoGenerateColumns
    /// is false, only these six columns appear. The Kolejność column accepts whole numbers from 0
    /// to 10,000,000.
    /// </summary>
    private void InitializeComponent()
    {
      GridViewCheckBoxColumn viewCheckBoxColumn1 = new GridViewCheckBoxColumn();
      GridViewTextBoxColumn viewTextBoxColumn1 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn viewTextBoxColumn2 = new GridViewTextBoxColumn();
      GridViewDecimalColumn viewDecimalColumn = new GridViewDecimalColumn();
      GridViewCheckBoxColumn viewCheckBoxColumn2 = new GridViewCheckBoxColumn();
      GridViewCheckBoxColumn viewCheckBoxColumn3 = new GridViewCheckBoxColumn();
      TableViewDefinition viewDefinition = new TableViewDefinition();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (s_mag));
      this.panel1 = new RadPanel();
      this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
      this.dgvMagazyny = new RadGridView();
      this.radWaitingBar1 = new RadWaitingBar();
      this.dotsSpinnerWaitingBarIndicatorElement1 = new DotsSpinnerWaitingBarIndicatorElement();
      this.bWeksport = new System.ComponentModel.BackgroundWorker();
      this.panel2 = new RadPanel();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.butZapisz = new RadButton();
      this.bwLoad = new System.ComponentModel.BackgroundWorker();
      this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
      this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
      ((ISupportInitialize) this.dgvMagazyny).BeginInit();
      ((ISupportInitialize) this.dgvMagazyny.MasterTemplate).BeginInit();
      ((ISupportInitialize) this.radWaitingBar1).BeginInit();
      this.panel2.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      ((ISupportInitialize) this).BeginInit();
      this.SuspendLayout();
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Padding = new Padding(13, 12, 13, 12);
      this.panel1.Margin = new Padding(4, 4, 4, 4);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(961, 477);
      this.panel1.TabIndex = 9;
      this.dgvMagazyny.Dock = DockStyle.Fill;
      this.dgvMagazyny.EnableGestures = false;
      this.dgvMagazyny.EnableHotTracking = false;
      this.dgvMagazyny.EnableTheming = false;
      this.dgvMagazyny.Location = new System.Drawing.Point(4, 4);
      this.dgvMagazyny.Margin = new Padding(4, 4, 4, 4);
      this.dgvMagazyny.MasterTemplate.AllowAddNewRow = false;
      this.dgvMagazyny.MasterTemplate.AllowCellContextMenu = false;
      this.dgvMagazyny.MasterTemplate.AllowColumnChooser = false;
      this.dgvMagazyny.MasterTemplate.AllowColumnHeaderContextMenu = false;
      this.dgvMagazyny.MasterTemplate.AllowDeleteRow = false;
      this.dgvMagazyny.MasterTemplate.AllowDragToGroup = false;
      this.dgvMagazyny.MasterTemplate.AllowRowHeaderContextMenu = false;
      this.dgvMagazyny.MasterTemplate.AutoGenerateColumns = false;
      viewCheckBoxColumn1.FieldName = "mag_Orders";
      viewCheckBoxColumn1.HeaderText = "Zamówienia";
      viewCheckBoxColumn1.Name = "mag_Orders";
      viewCheckBoxColumn1.Width = 100;
      viewTextBoxColumn1.FieldName = "mag_MagazynId";
      viewTextBoxColumn1.HeaderText = "Id";
      viewTextBoxColumn1.Name = "mag_MagazynId";
      viewTextBoxColumn1.ReadOnly = true;
      viewTextBoxColumn1.Width = 100;
      viewTextBoxColumn2.FieldName = "mag_NazwaMagazynu";
      viewTextBoxColumn2.HeaderText = "Nazwa";
      viewTextBoxColumn2.Name = "mag_NazwaMagazynu";
      viewTextBoxColumn2.ReadOnly = true;
      viewTextBoxColumn2.Width = 250;
      viewDecimalColumn.DataType = typeof (int);
      viewDecimalColumn.DecimalPlaces = 0;
      viewDecimalColumn.FieldName = "mag_Order";
      viewDecimalColumn.HeaderText = "Kolejność";
      viewDecimalColumn.Maximum = new Decimal(10000000);
      viewDecimalColumn.Minimum = new Decimal(new int[4]
      {
        0,
        0,
        0,
        0
      });
      viewDecimalColumn.Name = "mag_Order";
      viewDecimalColumn.Width = 150;
      viewCheckBoxColumn2.FieldName = "mag_Eskport";
      viewCheckBoxColumn2.HeaderText = "Eksport";
      viewCheckBoxColumn2.Name = "mag_Eskport";
      viewCheckBoxColumn2.Width = 150;
      viewCheckBoxColumn3.FieldName = "mag_Substract";
      viewCheckBoxColumn3.HeaderText = "Odliczać od stanów Allegro";
      viewCheckBoxColumn3.Name = "mag_Substract";
      viewCheckBoxColumn3.Width = 150;
      this.dgvMagazyny.MasterTemplate.Columns.AddRange(new GridViewDataColumn[6]
      {
        (GridViewDataColumn) viewCheckBoxColumn1,
        (GridViewDataColumn) viewTextBoxColumn1,
        (GridViewDataColumn) viewTextBoxColumn2,
        (GridViewDataColumn) viewDecimalColumn,
        (GridViewDataColumn) viewCheckBoxColumn2,
        (GridViewDataColumn) viewCheckBoxColumn3
      });
      this.dgvMagazyny.MasterTemplate.EnableFiltering = true;
      this.dgvMagazyny.MasterTemplate.EnableGrouping = false;
      this.dgvMagazyny.MasterTemplate.EnableSorting = false;
      this.dgvMagazyny.MasterTemplate.ShowRowHeaderColumn = false;
      this.dgvMagazyny.MasterTemplate.ViewDefinition = (IGridViewDefinition) viewDefinition;
      this.dgvMagazyny.Name = "dgvMagazyny";
      this.dgvMagazyny.ShowGroupPanel = false;
      this.dgvMagazyny.ShowGroupPanelScrollbars = false;
      this.dgvMagazyny.ShowItemToolTips = false;
      this.dgvMagazyny.Size = new System.Drawing.Size(953, 411);
      this.dgvMagazyny.TabIndex = 5;
      this.dgvMagazyny.ThemeName = "Windows8";
      this.dgvMagazyny.RowsChanged += new GridViewCollectionChangedEventHandler(this.dgvMagazyny_RowsChanged);
      this.radWaitingBar1.Location = new System.Drawing.Point(642, 166);
      this.radWaitingBar1.Name = "radWaitingBar1";
      this.radWaitingBar1.Size = new System.Drawing.Size(88, 88);
      this.radWaitingBar1.TabIndex = 10;
      this.radWaitingBar1.Text = "radWaitingBar1";
      this.radWaitingBar1.ThemeName = "Windows8";
      this.radWaitingBar1.WaitingIndicators.Add((BaseWaitingBarIndicatorElement) this.dotsSpinnerWaitingBarIndicatorElement1);
      this.radWaitingBar1.WaitingSpeed = 99;
      this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
      this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
      this.bWeksport.DoWork += new DoWorkEventHandler(this.bWeksport_DoWork);
      this.bWeksport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bWeksport_RunWorkerCompleted);
      this.panel2.Controls.Add((Control) this.tableLayoutPanel1);
      this.panel2.Dock = DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Margin = new Padding(4, 4, 4, 4);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(961, 477);
      this.panel2.TabIndex = 11;
      this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      this.tableLayoutPanel1.Controls.Add((Control) this.butZapisz, 0, 1);
      this.tableLayoutPanel1.Controls.Add((Control) this.dgvMagazyny, 0, 0);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 58f));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(961, 477);
      this.tableLayoutPanel1.TabIndex = 5;
      this.butZapisz.Image = (Image) componentResourceManager.GetObject("butZapisz.Image");
      this.butZapisz.Location = new System.Drawing.Point(4, 423);
      this.butZapisz.Margin = new Padding(4, 4, 4, 4);
      this.butZapisz.Name = "butZapisz";
      this.butZapisz.Size = new System.Drawing.Size(169, 50);
      this.butZapisz.TabIndex = 6;
      this.butZapisz.Text = "Zapisz ustawienia";
      this.butZapisz.Click += new EventHandler(this.butZapisz_Click);
      this.bwLoad.DoWork += new DoWorkEventHandler(this.bwLoad_DoWork);
      this.bwLoad.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(961, 477);
      this.Controls.Add((Control) this.panel2);
      this.Controls.Add((Control) this.radWaitingBar1);
      this.Controls.Add((Control) this.panel1);
      this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
      this.Margin = new Padding(4, 4, 4, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "s_mag";
      this.Text = "Magazyny";
      this.ThemeName = "Windows8";
      this.FormClosing += new FormClosingEventHandler(this.sklep_mag_FormClosing);
      this.Load += new EventHandler(this.s_mag_Load);
      ((ISupportInitialize) this.dgvMagazyny.MasterTemplate).EndInit();
      ((ISupportInitialize) this.dgvMagazyny).EndInit();
      ((ISupportInitialize) this.radWaitingBar1).EndInit();
      this.panel2.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      ((ISupportInitialize) this).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Defaults for a new row: export is preset when the id is already in the saved Stan list,
    /// order 0, orders on, and reservation and subtraction off.
    /// </summary>
    private magazyny_kolejnosc NowyMagazynKolejnosc(
      ErpAndStoredWarehouse<s_mag.Magazyny, magazyny_kolejnosc> a)
    {
      return new magazyny_kolejnosc()
      {
        mag_SklepId = this.IdUstawienia,
        mag_Eskport = this.sprMagazyn(a.erp.mag_Id.ToString()),
        mag_MagazynId = a.erp.mag_Id,
        mag_NazwaMagazynu = a.erp.mag_Nazwa.Length <= (int) byte.MaxValue ? a.erp.mag_Nazwa : a.erp.mag_Nazwa.Substring(0, (int) byte.MaxValue),
        mag_Order = 0,
        mag_Orders = true,
        mag_Reservation = false,
        mag_Substract = false
      };
    }

    /// <summary>
    /// Result shape for Database.SqlQuery, which maps result columns by name, so every configured
    /// query must return columns named mag_Id and mag_Nazwa.
    /// </summary>
    public class Magazyny
    {
      private int id;
      private string nazwa;

      public int mag_Id
      {
        get
        {
          return this.id;
        }
        set
        {
          this.id = value;
        }
      }

      public string mag_Nazwa
      {
        get
        {
          return this.nazwa;
        }
        set
        {
          this.nazwa = value;
        }
      }
    }
  }
}
