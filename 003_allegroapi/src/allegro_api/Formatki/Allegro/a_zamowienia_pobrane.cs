/*
 * Shows the orders of one shop setting that already carry an ERP number in a read-only grid. When
 * the form loads it reads them through the second connection string and binds them to the grid.
 * IdUstawienia has to be set before the form is shown, because Load reads it to pick the shop.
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
    /// Orders of the shop settings IdUstawienia already taken into the ERP (zamowienia rows with an
    /// ERP number), read from the program's own database. Opened from Form1's Allegro menu.
    /// </summary>
    public class a_zamowienia_pobrane : RadForm
    {
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private RadGridView gvZamowienia;

        public int IdUstawienia { get; set; }
        public int IdProgramu { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public a_zamowienia_pobrane(string connStr, string connStrEmo, string emoBaza)
        {
            InitializeComponent();

            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = emoBaza;
        }

        private void a_zamowienia_pobrane_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                // An empty lz_NumerERP fails the filter. A NULL lz_NumerERP also fails the <> test
                // in SQL, so those rows are left out too.
                BaseADONETHelper.FillDT(conn, "SELECT lz_Id, lz_NumerSklepu, lz_NumerERP, lz_NumerFaktury, lz_eMail, lz_Suma, lz_Zaplacono, lz_Status, lz_NumerListu FROM zamowienia WHERE lz_Sklep = @sklep AND lz_NumerERP <> ''", "zamowienia", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia) });
            }
            // When FillDT adds no table, the grid gets no data source rather than reading a
            // missing table.
            this.gvZamowienia.DataSource = ds.Tables.Contains("zamowienia") ? ds.Tables["zamowienia"] : null;
        }

        private void InitializeComponent()
        {
            this.gvZamowienia = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvZamowienia.Dock = DockStyle.Fill;
            this.gvZamowienia.ReadOnly = true;
            this.gvZamowienia.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvZamowienia.Name = "gvZamowienia";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvZamowienia);
            this.Name = "a_zamowienia_pobrane";
            this.Text = "Allegro - zamówienia pobrane do ERP";
            this.Load += new EventHandler(this.a_zamowienia_pobrane_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
