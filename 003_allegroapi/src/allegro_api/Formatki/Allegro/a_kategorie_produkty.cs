/*
 * Shows, read-only, which products are assigned to which Allegro category for one shop setting. On
 * load it reads allegro_produkty_kategorie joined to allegro_kategorie from ConnStrEmo and binds
 * the result to a grid that fills the window. IdUstawienia is a property, not a constructor
 * argument, so it must be set before the form loads; left unset it is 0.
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
    /// Products assigned to the shop's Allegro categories (allegro_produkty_kategorie with the
    /// category names of allegro_kategorie) for the shop settings IdUstawienia, read from the
    /// program's own database. Opened from Form1's Allegro menu.
    /// </summary>
    public class a_kategorie_produkty : RadForm
    {
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string ErpNazwaPlatnosci;
        private RadGridView gvProdukty;

        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        public int IdUstawienia { get; set; }
        public int MagazynId { get; set; }
        public int IdProgramu { get; set; }
        public int FirmaId { get; set; }

        public a_kategorie_produkty(string connStr, string connStrEmo, string emoBaza, string erpNazwaPlatnosci)
        {
            InitializeComponent();

            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = emoBaza;
            this.ErpNazwaPlatnosci = erpNazwaPlatnosci;
        }

        private void a_kategorie_produkty_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                // The join matches on both category id and shop. Because it is a LEFT JOIN, an
                // assignment whose category has no row for that shop is still listed, with
                // kat_Nazwa empty.
                BaseADONETHelper.FillDT(conn, "SELECT pk.aprokat_Id, pk.aprokat_Produkt, pk.aprokat_Kategoria, k.kat_Nazwa FROM allegro_produkty_kategorie pk LEFT JOIN allegro_kategorie k ON k.kat_Id = pk.aprokat_Kategoria AND k.kat_Sklep = pk.aprokat_Sklep WHERE pk.aprokat_Sklep = @sklep", "allegro_produkty_kategorie", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia) });
            }
            // If the fill produced no table, the grid gets null and shows no rows.
            this.gvProdukty.DataSource = ds.Tables.Contains("allegro_produkty_kategorie") ? ds.Tables["allegro_produkty_kategorie"] : null;
        }

        private void InitializeComponent()
        {
            this.gvProdukty = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvProdukty.Dock = DockStyle.Fill;
            this.gvProdukty.ReadOnly = true;
            this.gvProdukty.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvProdukty.Name = "gvProdukty";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvProdukty);
            this.Name = "a_kategorie_produkty";
            this.Text = "Allegro - produkty w kategoriach";
            this.Load += new EventHandler(this.a_kategorie_produkty_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
