/*
 * Lists one shop's Allegro offers from the program database and pairs them with ERP products by
 * symbol. Load builds a parameterised query filtered by shop, and optionally by unpaired offers
 * and by SKU list, then binds the result to the grid. Paruj uses that bound table as its work
 * list. It reads the ERP products over ConnStr, matches each offer's symbol ignoring case, updates
 * the offer entities through a context and saves once at the end. The button handler reports the
 * count or logs the error, then reloads the grid.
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
    using allegro_api.Models;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Allegro offers of the shop settings IdUstawienia with the ERP products they are paired with
    /// (allegro_aukcje), read from the program's own database: only the offers of the SKUs given
    /// on the command line when there are any, only the offers not paired yet when NotExists is
    /// set. Opened from Form1's Allegro menu; "Paruj" pairs them with the ERP's products.
    /// </summary>
    public class a_parowanie : RadForm
    {
        /// <summary>
        /// ConnStr is used for the ERP product query; ConnStrEmo opens the program database that
        /// holds the offers.
        /// </summary>
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private readonly string ErpNazwaPlatnosci;
        private RadGridView gvAukcje;
        private RadButton butParuj;

        public int IdUstawienia { get; set; }
        public List<string> SKUs { get; set; } = new List<string>();
        public bool NotExists { get; set; }
        public bool czyAsortymentowe { get; set; }
        public int FirmaId { get; set; }
        public int MagazynId { get; set; }
        public int IdProgramu { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }

        public a_parowanie(string connStr, string connStrEmo, string emoBaza, string erpBaza, string erpNazwaPlatnosci)
        {
            InitializeComponent();

            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = emoBaza;
            this.ErpBaza = erpBaza;
            this.ErpNazwaPlatnosci = erpNazwaPlatnosci;
        }

        private void a_parowanie_Load(object sender, EventArgs e)
        {
            string query = "SELECT au_Id, au_Aukcja, au_Symbol, au_Subiekt, au_Cena, au_Ilosc, au_Zakonczona, au_DataKoniec FROM allegro_aukcje WHERE au_Sklep = @sklep";
            List<SqlParameter> parametry = new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia) };
            // NotExists keeps only offers with no product id, so already paired offers leave both
            // the list and the next pairing run.
            if (this.NotExists)
            {
                query += " AND au_Subiekt IS NULL";
            }
            // Each SKU gets its own parameter, so the values never enter the SQL text. For SKUs A
            // and B the filter becomes au_Symbol IN (@sku0,@sku1). A null or empty list drops the
            // filter and lists every offer of the shop.
            if (this.SKUs != null && this.SKUs.Count > 0)
            {
                List<string> nazwy = new List<string>();
                for (int i = 0; i < this.SKUs.Count; i++)
                {
                    nazwy.Add("@sku" + i);
                    parametry.Add(new SqlParameter("@sku" + i, this.SKUs[i]));
                }
                query += " AND au_Symbol IN (" + string.Join(",", nazwy) + ")";
            }

            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                BaseADONETHelper.FillDT(conn, query, "allegro_aukcje", ref ds, parametry);
            }
            // When the fill produced no table the grid is bound to null, and Paruj then returns 0.
            this.gvAukcje.DataSource = ds.Tables.Contains("allegro_aukcje") ? ds.Tables["allegro_aukcje"] : null;
        }

        /// <summary>
        /// Pairs the listed offers with the ERP's products of the warehouse MagazynId
        /// (IQuery.AllegroParowanie; czyAsortymentowe as Form1 hands it) by symbol: the offer gets
        /// the product's id (au_Subiekt) and symbol (au_Symbol), as the listing window writes them,
        /// and, when Form1's answer "synchronise stock and prices" (uAllegro.DownloadEnded) was yes,
        /// the product's price (Cena) and stock (Ilosc) as the offer's au_Cena and au_Ilosc. Returns
        /// how many offers were paired.
        /// </summary>
        private int Paruj()
        {
            // Pairing works on the rows currently bound to the grid, so it covers exactly what the
            // last Load selected.
            DataTable aukcje = this.gvAukcje.DataSource as DataTable;
            if (aukcje == null)
            {
                return 0;
            }
            lormeVan.Get.Query.IQuery zapytania = new ErpQueries.QueryCatalog();
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStr))
            {
                BaseADONETHelper.FillDT(conn, zapytania.AllegroParowanie(), "produkty", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@FirmaId", this.FirmaId), new SqlParameter("@MagazynId", this.MagazynId), new SqlParameter("@czyAsortymentowe", this.czyAsortymentowe) });
            }
            if (!ds.Tables.Contains("produkty"))
            {
                return 0;
            }
            DataTable produkty = ds.Tables["produkty"];
            // Price and stock are copied only when uAllegro is set and its DownloadEnded flag is
            // true.
            bool synchronizuj = this.uAllegro != null && this.uAllegro.DownloadEnded;
            int sparowane = 0;
            using (AllegroContext dc = new AllegroContext(this.ConnStrEmo))
            {
                foreach (DataRow a in aukcje.Rows)
                {
                    // Each offer scans the product table and takes the first row whose Symbol
                    // matches ignoring case, so later rows with the same symbol are never used.
                    // Offers with no match stay unchanged and are not counted.
                    DataRow p = produkty.AsEnumerable().FirstOrDefault(r => string.Equals(r["Symbol"].ToString(), a["au_Symbol"].ToString(), StringComparison.OrdinalIgnoreCase));
                    if (p == null)
                    {
                        continue;
                    }
                    // The offer is fetched again as an entity by au_Id because the grid holds a
                    // plain DataTable. A row that no longer exists is skipped.
                    long id = Convert.ToInt64(a["au_Id"]);
                    allegro_aukcje aukcja = dc.allegro_aukcje.Where(x => x.au_Id == id).FirstOrDefault();
                    if (aukcja == null)
                    {
                        continue;
                    }
                    aukcja.au_Subiekt = Convert.ToInt32(p["ap_Subiekt"]);
                    // The stored symbol takes the ERP spelling: an offer "abc-1" matched to
                    // product "ABC-1" is saved as "ABC-1".
                    aukcja.au_Symbol = p["Symbol"].ToString();
                    if (synchronizuj)
                    {
                        aukcja.au_Cena = Convert.ToDecimal(p["Cena"]);
                        aukcja.au_Ilosc = Convert.ToInt32(p["Ilosc"]);
                    }
                    sparowane++;
                }
                // All updates are written by one SaveChanges after the loop. An exception there
                // reaches the click handler, which shows the error instead of a count.
                dc.SaveChanges();
            }
            return sparowane;
        }

        private void butParuj_Click(object sender, EventArgs e)
        {
            try
            {
                int sparowane = this.Paruj();
                MessageBox.Show(this, string.Format("Sparowano aukcji: {0}.", sparowane), "Parowanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.evLog?.WriteEntry("Błąd parowania aukcji Allegro: " + ex.Message, EventLogEntryType.Error);
                MessageBox.Show(this, ex.Message, "Błąd parowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The grid is reloaded after success or failure, so with NotExists set the newly
            // paired offers disappear from it.
            this.a_parowanie_Load(sender, e);
        }

        private void InitializeComponent()
        {
            this.gvAukcje = new RadGridView();
            this.butParuj = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvAukcje.Dock = DockStyle.Fill;
            this.gvAukcje.ReadOnly = true;
            this.gvAukcje.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvAukcje.Name = "gvAukcje";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.butParuj.Dock = DockStyle.Bottom;
            this.butParuj.Name = "butParuj";
            this.butParuj.Text = "Paruj";
            this.butParuj.Click += new EventHandler(this.butParuj_Click);
            this.Controls.Add(this.gvAukcje);
            this.Controls.Add(this.butParuj);
            this.Name = "a_parowanie";
            this.Text = "Allegro - parowanie aukcji z produktami";
            this.Load += new EventHandler(this.a_parowanie_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
