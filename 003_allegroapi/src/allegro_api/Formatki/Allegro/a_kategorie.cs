/*
 * Lets the user map ERP categories to Allegro categories for one shop setting. On load it reads
 * the ERP's categories through ConnStr and adds an akm_Mapa column, filled from the saved map in
 * ConnStrEmo. It then fetches Allegro's categories through the sync service as the choices of the
 * only editable column. Edits stay in the DataTable until Zapisz writes the changed rows back.
 * KatTree, FirmaId, MagazynId, IdUstawienia, ConnStrEmo, uAllegro and evLog are properties, not
 * constructor arguments, so the caller sets them before the form loads.
 */
namespace allegro_api.Formatki.Allegro
{
    using allegro_api.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using wapro2sklep.model;

    /// <summary>
    /// Mapping of the ERP's categories (KatTree: its category tree, else its assortment groups, read
    /// from the ERP through ConnStr) to Allegro's categories (AllegroSyncService.SyncCategories) in
    /// allegro_kategorie_mapa (akm_Kategoria the ERP's category, akm_Mapa the Allegro one) of the
    /// program's own database (ConnStrEmo) for the shop settings IdUstawienia. Opened from Form1's
    /// Allegro menu; "Zapisz" saves the map.
    /// </summary>
    public class a_kategorie : RadForm
    {
        private readonly string ConnStr;
        private readonly string App;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private RadGridView gvKategorie;
        private GridViewComboBoxColumn colMapa;
        private RadButton butZapisz;

        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        public bool KatTree { get; set; }
        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public int FirmaId { get; set; }
        public int MagazynId { get; set; }
        public string ConnStrEmo { get; set; }

        public a_kategorie(string connStr, string app, string emoBaza, string erpBaza)
        {
            InitializeComponent();

            this.ConnStr = connStr;
            this.App = app;
            this.EmoBaza = emoBaza;
            this.ErpBaza = erpBaza;
        }

        private void a_kategorie_Load(object sender, EventArgs e)
        {
            // The ERP's categories; their first column is the category's id. The category tree's
            // query (AllegroGrupyTree) is empty in QueryCatalog, so the tree is read by the
            // assortment groups' query (AllegroGrupy).
            lormeVan.Get.Query.IQuery zapytania = new ErpQueries.QueryCatalog();
            // With KatTree false the tree query is not tried; in either case an empty query falls
            // back to the groups query below.
            string zapytanie = this.KatTree ? zapytania.AllegroGrupyTree() : string.Empty;
            if (string.IsNullOrEmpty(zapytanie))
            {
                zapytanie = zapytania.AllegroGrupy();
            }
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStr))
            {
                // Both @FirmaId and @MagazynId are passed whichever query runs, taken from the
                // properties as they stand at load.
                BaseADONETHelper.FillDT(conn, zapytanie, "kategorie", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@FirmaId", this.FirmaId), new SqlParameter("@MagazynId", this.MagazynId) });
            }
            // If the fill produced no table, an empty one stands in, so the column added next and
            // the grid binding still work.
            DataTable kategorie = ds.Tables.Contains("kategorie") ? ds.Tables["kategorie"] : new DataTable("kategorie");

            // The map saved for this shop: the Allegro category of each ERP category.
            kategorie.Columns.Add("akm_Mapa", typeof(int));
            // More than one column means the query returned at least one column besides the
            // akm_Mapa just added; otherwise r[0] would be akm_Mapa itself, so the lookup is
            // skipped.
            if (kategorie.Columns.Count > 1)
            {
                using (emow2s dc = new emow2s(this.ConnStrEmo))
                {
                    // All of the shop's map rows are read once and matched in memory, rather than
                    // with one query per category.
                    var mapa = dc.allegro_kategorie_mapa.Where(m => m.akm_Sklep == this.IdUstawienia).ToList();
                    foreach (DataRow r in kategorie.Rows)
                    {
                        // If a category has several saved rows, the first one returned is the one
                        // shown.
                        var m = mapa.FirstOrDefault(x => x.akm_Kategoria == Convert.ToInt32(r[0]));
                        if (m != null)
                        {
                            r["akm_Mapa"] = m.akm_Mapa;
                        }
                    }
                }
            }
            // Setting akm_Mapa above marked those rows Modified. Accepting here makes every row
            // Unchanged, so Zapisz, which skips unmodified rows, sees only what the user edits
            // afterwards.
            kategorie.AcceptChanges();

            // Allegro's categories, numbered as the shop's stored ones.
            var sync = new AllegroSync.AllegroSyncService() { Conn = new SqlConnection(this.ConnStrEmo), IdUstawienia = this.IdUstawienia };
            sync.SetMarketplace(this.uAllegro);
            var allegro = new List<allegro_api.Models.allegro_kategorie>();
            using (sync.Conn)
            {
                try
                {
                    sync.Conn.Open();
                    // If opening or syncing throws, the message is kept as the service's last
                    // error and allegro stays an empty list, so the form still opens with no
                    // Allegro choices.
                    allegro = sync.SyncCategories();
                }
                catch (Exception ex)
                {
                    sync.SetLastError(ex.Message);
                }
            }
            if (!string.IsNullOrEmpty(sync.GetLastError()))
            {
                // The warning is logged only when evLog was set.
                this.evLog?.WriteEntry(sync.GetLastError(), EventLogEntryType.Warning);
            }
            // The combo lists these by kat_Nazwa and stores kat_Id in akm_Mapa, as set in
            // InitializeComponent.
            this.colMapa.DataSource = allegro;

            this.gvKategorie.DataSource = kategorie;
            foreach (var c in this.gvKategorie.Columns)
            {
                // Every column except the Allegro combo is read-only, so akm_Mapa is the only
                // value a user can change.
                c.ReadOnly = c != this.colMapa;
            }
        }

        /// <summary>
        /// Saves the changed rows' map for this shop: an ERP category's other Allegro categories
        /// go, the chosen one is added with the price list, template, price level and buy-now
        /// setting the category had.
        /// </summary>
        private void Zapisz()
        {
            // Commits a cell still being edited to the DataTable, so the last choice is saved as
            // well.
            this.gvKategorie.EndEdit();
            DataTable kategorie = this.gvKategorie.DataSource as DataTable;
            if (kategorie == null)
            {
                return;
            }
            using (emow2s dc = new emow2s(this.ConnStrEmo))
            {
                foreach (DataRow r in kategorie.Rows)
                {
                    r.EndEdit();
                    if (r.RowState != DataRowState.Modified)
                    {
                        continue;
                    }
                    int kategoria = Convert.ToInt32(r[0]);
                    // A cleared cell gives null, which removes every map of that category below.
                    int? mapa = r["akm_Mapa"] == DBNull.Value ? (int?)null : Convert.ToInt32(r["akm_Mapa"]);
                    var stare = dc.allegro_kategorie_mapa.Where(m => m.akm_Sklep == this.IdUstawienia && m.akm_Kategoria == kategoria).ToList();
                    // Example: category 5 is saved with maps 100 and 200. Choosing 300 adds 300
                    // and removes 100 and 200; choosing 200 adds nothing and removes 100; clearing
                    // the cell removes both.
                    if (mapa.HasValue && !stare.Any(m => m.akm_Mapa == mapa))
                    {
                        // Price list, template, price level and buy-now setting come from the
                        // first old row, or from a new entity's defaults when the category had
                        // none.
                        var stara = stare.FirstOrDefault() ?? new allegro_kategorie_mapa();
                        dc.allegro_kategorie_mapa.Add(new allegro_kategorie_mapa()
                        {
                            akm_Kategoria = kategoria,
                            akm_Sklep = this.IdUstawienia,
                            akm_Mapa = mapa.Value,
                            akm_Cennik = stara.akm_Cennik,
                            akm_Szablon = stara.akm_Szablon,
                            akm_PoziomCenowy = stara.akm_PoziomCenowy,
                            akm_KupTeraz = stara.akm_KupTeraz
                        });
                    }
                    dc.allegro_kategorie_mapa.RemoveRange(stare.Where(m => m.akm_Mapa != mapa));
                }
                // One SaveChanges writes every row's additions and removals together. If it
                // throws, the AcceptChanges below is skipped and the rows stay Modified for
                // another attempt.
                dc.SaveChanges();
            }
            kategorie.AcceptChanges();
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            try
            {
                this.Zapisz();
                MessageBox.Show(this, "Mapowanie kategorii zapisane.", "Zapis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any exception from Zapisz, database errors included, is logged when evLog is set
                // and always shown to the user.
                this.evLog?.WriteEntry("Błąd zapisu mapowania kategorii Allegro: " + ex.Message, EventLogEntryType.Error);
                MessageBox.Show(this, ex.Message, "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The combo column is bound to the akm_Mapa field that the load adds, and adding rows is
        /// turned off, so the grid holds only the fetched ERP categories.
        /// </summary>
        private void InitializeComponent()
        {
            this.gvKategorie = new RadGridView();
            this.colMapa = new GridViewComboBoxColumn("akm_Mapa", "akm_Mapa");
            this.butZapisz = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.colMapa.HeaderText = "Kategoria Allegro";
            this.colMapa.DisplayMember = "kat_Nazwa";
            this.colMapa.ValueMember = "kat_Id";
            this.gvKategorie.Columns.Add(this.colMapa);
            this.gvKategorie.Dock = DockStyle.Fill;
            this.gvKategorie.AllowAddNewRow = false;
            this.gvKategorie.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvKategorie.Name = "gvKategorie";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.butZapisz.Dock = DockStyle.Bottom;
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.Click += new EventHandler(this.butZapisz_Click);
            this.Controls.Add(this.gvKategorie);
            this.Controls.Add(this.butZapisz);
            this.Name = "a_kategorie";
            this.Text = "Allegro - mapowanie kategorii";
            this.Load += new EventHandler(this.a_kategorie_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
