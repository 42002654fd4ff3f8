/*
 * Lists one shop's Allegro virtual products from the program database and creates missing ones
 * from ERP sets. Load fills the grid from allegro_wirtualne for IdUstawienia. Generuj reads the
 * sets of MagazynId through ConnStr and skips sets already stored for this shop. For each new set
 * it queries the components on the same connection object and adds the product with its components
 * through an entity context, saving once. KolumnaSymbol and KolumnaNazwa must name columns that
 * both ERP queries return. The button reports the count or logs the error, then reloads the grid.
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
    /// Allegro virtual products (sets sold as one offer) of the shop settings IdUstawienia, as the
    /// program's own database holds them in allegro_wirtualne. Opened from Form1's Allegro menu;
    /// "Generuj" writes them from the ERP's sets (the shop import finds them by "SYMBOL.aw_Id").
    /// </summary>
    public class a_wirtualne : RadForm
    {
        private readonly string ConnStrEmo;
        private readonly string ConnStr;
        private readonly string App;
        private RadGridView gvWirtualne;
        private RadButton butGeneruj;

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

        /// <summary>
        /// Writes a virtual product (allegro_wirtualne) of this shop for each ERP set of the
        /// warehouse MagazynId (IQuery.wirtualneKomplety) that has none yet: the set's article
        /// (ID_ARTYKULU), its symbol and name from the shop's symbol and name columns, and its parts
        /// (IQuery.wirtualneSkladniki for the set: article, symbol, quantity ILOSC as the
        /// multiplier) in allegro_wirtualne_zestawy. Returns how many were written.
        /// </summary>
        private int Generuj()
        {
            lormeVan.Get.Query.IQuery zapytania = new ErpQueries.QueryCatalog();
            DataSet ds = new DataSet();
            int dodane = 0;
            using (SqlConnection conn = new SqlConnection(this.ConnStr))
            {
                // The same connection object serves the sets query and every component query
                // below.
                BaseADONETHelper.FillDT(conn, zapytania.wirtualneKomplety(), "komplety", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@MagazynId", this.MagazynId) });
                // With no sets table nothing is written and 0 is returned.
                if (!ds.Tables.Contains("komplety"))
                {
                    return 0;
                }
                using (emow2s dc = new emow2s(this.ConnStrEmo))
                {
                    foreach (DataRow k in ds.Tables["komplety"].Rows)
                    {
                        int produkt = Convert.ToInt32(k["ID_ARTYKULU"]);
                        // A set that already has a virtual product for this shop is skipped, so
                        // running Generuj again adds only new sets.
                        if (dc.allegro_wirtualne.FirstOrDefault(a => a.aw_SklepId == this.IdUstawienia && a.aw_Produkt == produkt) != null)
                        {
                            continue;
                        }
                        // Only article, symbol, name and shop are set here; quantity and price
                        // fields keep their defaults.
                        var wirtualny = new allegro_wirtualne()
                        {
                            aw_Produkt = produkt,
                            aw_Symbol = k[this.KolumnaSymbol].ToString(),
                            aw_Nazwa = k[this.KolumnaNazwa].ToString(),
                            aw_SklepId = this.IdUstawienia
                        };
                        // A new DataSet for each set keeps one set's component rows from mixing
                        // with the previous set's.
                        DataSet dsSkladniki = new DataSet();
                        BaseADONETHelper.FillDT(conn, zapytania.wirtualneSkladniki(), "skladniki", ref dsSkladniki,
                            new List<SqlParameter>() { new SqlParameter("@IdKompletu", produkt), new SqlParameter("@MagazynId", this.MagazynId) });
                        if (dsSkladniki.Tables.Contains("skladniki"))
                        {
                            foreach (DataRow s in dsSkladniki.Tables["skladniki"].Rows)
                            {
                                // ILOSC becomes the multiplier: a set holding 2 of article 15 gets
                                // a component with awz_Produkt 15 and awz_Mnoznik 2.
                                wirtualny.allegro_wirtualne_zestawy.Add(new allegro_wirtualne_zestawy()
                                {
                                    awz_Produkt = Convert.ToInt32(s["ID_ARTYKULU"]),
                                    awz_Symbol = s[this.KolumnaSymbol].ToString(),
                                    awz_Mnoznik = Convert.ToDecimal(s["ILOSC"])
                                });
                            }
                        }
                        // A set whose component query returned no table is still added, with no
                        // components.
                        dc.allegro_wirtualne.Add(wirtualny);
                        dodane++;
                    }
                    // New products and their components are written together after the loop. An
                    // exception before this point leaves nothing of this run saved.
                    dc.SaveChanges();
                }
            }
            return dodane;
        }

        private void butGeneruj_Click(object sender, EventArgs e)
        {
            try
            {
                int dodane = this.Generuj();
                MessageBox.Show(this, string.Format("Dodano produktów wirtualnych: {0}.", dodane), "Generator", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.eventLog?.WriteEntry("Błąd generowania produktów wirtualnych: " + ex.Message, EventLogEntryType.Error);
                MessageBox.Show(this, ex.Message, "Błąd generowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The grid is reloaded after success or failure, so it always shows what is stored.
            this.a_wirtualne_Load(sender, e);
        }

        private void InitializeComponent()
        {
            this.gvWirtualne = new RadGridView();
            this.butGeneruj = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvWirtualne.Dock = DockStyle.Fill;
            this.gvWirtualne.ReadOnly = true;
            this.gvWirtualne.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvWirtualne.Name = "gvWirtualne";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.butGeneruj.Dock = DockStyle.Bottom;
            this.butGeneruj.Name = "butGeneruj";
            this.butGeneruj.Text = "Generuj";
            this.butGeneruj.Click += new EventHandler(this.butGeneruj_Click);
            this.Controls.Add(this.gvWirtualne);
            this.Controls.Add(this.butGeneruj);
            this.Name = "a_wirtualne";
            this.Text = "Allegro - produkty wirtualne";
            this.Load += new EventHandler(this.a_wirtualne_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
