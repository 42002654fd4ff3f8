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
    /// Mapping of the shop's categories (allegro_kategorie) to Allegro categories, price lists and
    /// templates (allegro_kategorie_mapa) for the shop settings IdUstawienia, read from the
    /// program's own database (ConnStrEmo). Opened from Form1's Allegro menu.
    /// </summary>
    public class a_kategorie : RadForm
    {
        private readonly string ConnStr;
        private readonly string App;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private RadGridView gvKategorie;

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
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                BaseADONETHelper.FillDT(conn, "SELECT k.kat_Id, k.kat_Nazwa, k.kat_Rodzic, m.akm_Mapa, m.akm_Cennik, m.akm_Szablon, m.akm_PoziomCenowy, m.akm_KupTeraz FROM allegro_kategorie k LEFT JOIN allegro_kategorie_mapa m ON m.akm_Kategoria = k.kat_Id AND m.akm_Sklep = k.kat_Sklep WHERE k.kat_Sklep = @sklep", "allegro_kategorie", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia) });
            }
            this.gvKategorie.DataSource = ds.Tables.Contains("allegro_kategorie") ? ds.Tables["allegro_kategorie"] : null;
        }

        private void InitializeComponent()
        {
            this.gvKategorie = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvKategorie.Dock = DockStyle.Fill;
            this.gvKategorie.ReadOnly = true;
            this.gvKategorie.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvKategorie.Name = "gvKategorie";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvKategorie);
            this.Name = "a_kategorie";
            this.Text = "Allegro - mapowanie kategorii";
            this.Load += new EventHandler(this.a_kategorie_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
