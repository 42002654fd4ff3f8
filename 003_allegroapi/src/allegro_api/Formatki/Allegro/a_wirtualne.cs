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
    /// Allegro virtual products (sets sold as one offer) of the shop settings IdUstawienia, as the
    /// program's own database holds them in allegro_wirtualne. Opened from Form1's Allegro menu.
    /// </summary>
    public class a_wirtualne : RadForm
    {
        private readonly string ConnStrEmo;
        private readonly string ConnStr;
        private readonly string App;
        private RadGridView gvWirtualne;

        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public string MagazynId { get; set; }
        public string KolumnaNazwa { get; set; }
        public string KolumnaSymbol { get; set; }
        public bralaVik.Helpers.New.EventLogHelper eventLog { get; set; }

        public a_wirtualne(string connStrEmo, string connStr, string app)
        {
            InitializeComponent();

            this.ConnStrEmo = connStrEmo;
            this.ConnStr = connStr;
            this.App = app;
        }

        private void a_wirtualne_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                BaseADONETHelper.FillDT(conn, "SELECT aw_Id, aw_Symbol, aw_Nazwa, aw_Ilosc, aw_Cena, aw_CenaSprzedazy, aw_BezKonca, aw_Produkt FROM allegro_wirtualne WHERE aw_SklepId = @sklep", "allegro_wirtualne", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia) });
            }
            this.gvWirtualne.DataSource = ds.Tables.Contains("allegro_wirtualne") ? ds.Tables["allegro_wirtualne"] : null;
        }

        private void InitializeComponent()
        {
            this.gvWirtualne = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvWirtualne.Dock = DockStyle.Fill;
            this.gvWirtualne.ReadOnly = true;
            this.gvWirtualne.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvWirtualne.Name = "gvWirtualne";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvWirtualne);
            this.Name = "a_wirtualne";
            this.Text = "Allegro - produkty wirtualne";
            this.Load += new EventHandler(this.a_wirtualne_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
