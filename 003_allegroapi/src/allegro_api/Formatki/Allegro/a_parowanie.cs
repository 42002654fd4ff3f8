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
    /// Allegro offers of the shop settings IdUstawienia with the ERP products they are paired with
    /// (allegro_aukcje), read from the program's own database: only the offers of the SKUs given
    /// on the command line when there are any, only the offers not paired yet when NotExists is
    /// set. Opened from Form1's Allegro menu.
    /// </summary>
    public class a_parowanie : RadForm
    {
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private readonly string ErpNazwaPlatnosci;
        private RadGridView gvAukcje;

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
            if (this.NotExists)
            {
                query += " AND au_Subiekt IS NULL";
            }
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
            this.gvAukcje.DataSource = ds.Tables.Contains("allegro_aukcje") ? ds.Tables["allegro_aukcje"] : null;
        }

        private void InitializeComponent()
        {
            this.gvAukcje = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvAukcje.Dock = DockStyle.Fill;
            this.gvAukcje.ReadOnly = true;
            this.gvAukcje.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvAukcje.Name = "gvAukcje";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvAukcje);
            this.Name = "a_parowanie";
            this.Text = "Allegro - parowanie aukcji z produktami";
            this.Load += new EventHandler(this.a_parowanie_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
