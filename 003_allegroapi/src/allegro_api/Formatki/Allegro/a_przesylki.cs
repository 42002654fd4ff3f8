/*
 * Shows, in a read-only grid, the rows returned by a SQL text the caller supplies in QueryItem.
 * Load first takes the window title from AppName when one is given. It then runs QueryItem
 * unchanged and without parameters over ConnStr and binds the resulting table. The caller must set
 * QueryItem before the form loads; otherwise the grid stays empty.
 */
namespace allegro_api.Formatki.Allegro
{
    using allegro_api.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    /// <summary>
    /// The rows the configured query QueryItem selects from the ERP database, shown under the
    /// title AppName. Opened from Form1's Allegro menu.
    /// </summary>
    public class a_przesylki : RadForm
    {
        private readonly calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters DbConfig;
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private readonly string Filtr;
        private readonly bool Wszystkie;
        private RadGridView gvPrzesylki;

        public int IdFirmy { get; set; }
        public string EmoProgramName { get; set; }
        public string QueryItem { get; set; }
        public string AppName { get; set; }
        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        public int IdMagazynu { get; set; }

        public a_przesylki(calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters dbConfig, string connStr, string connStrEmo, string emoBaza, string erpBaza, string filtr, bool wszystkie)
        {
            InitializeComponent();

            this.DbConfig = dbConfig;
            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = emoBaza;
            this.ErpBaza = erpBaza;
            this.Filtr = filtr;
            this.Wszystkie = wszystkie;
        }

        private void a_przesylki_Load(object sender, EventArgs e)
        {
            // An empty or null AppName keeps the title set in InitializeComponent.
            if (!string.IsNullOrEmpty(this.AppName))
            {
                this.Text = this.AppName;
            }
            // A null or blank QueryItem means no database call at all.
            if (string.IsNullOrWhiteSpace(this.QueryItem))
            {
                return;
            }
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStr))
            {
                // The query runs exactly as given, so its columns decide what the grid shows.
                BaseADONETHelper.FillDT(conn, this.QueryItem, "items", ref ds);
            }
            // If the fill yields no table the grid is bound to null.
            this.gvPrzesylki.DataSource = ds.Tables.Contains("items") ? ds.Tables["items"] : null;
        }

        private void InitializeComponent()
        {
            this.gvPrzesylki = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvPrzesylki.Dock = DockStyle.Fill;
            this.gvPrzesylki.ReadOnly = true;
            this.gvPrzesylki.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvPrzesylki.Name = "gvPrzesylki";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvPrzesylki);
            this.Name = "a_przesylki";
            this.Text = "Allegro - przesyłki";
            this.Load += new EventHandler(this.a_przesylki_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
