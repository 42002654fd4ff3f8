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
    /// Waybills of the shop settings IdUstawienia still to be sent to the ERP (waybills with
    /// LaterAddToERP), read from the program's own database. Opened from Form1's Allegro menu.
    /// </summary>
    public class a_paczka : RadForm
    {
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private readonly string ErpNazwaPlatnosci;
        private readonly List<string> Numery;
        private RadGridView gvPaczki;

        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public int IdFirmy { get; set; }
        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public a_paczka(string connStr, string connStrEmo, string emoBaza, string erpBaza, string erpNazwaPlatnosci, List<string> numery)
        {
            InitializeComponent();

            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = emoBaza;
            this.ErpBaza = erpBaza;
            this.ErpNazwaPlatnosci = erpNazwaPlatnosci;
            this.Numery = numery;
        }

        private void a_paczka_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(this.ConnStrEmo))
            {
                BaseADONETHelper.FillDT(conn, "SELECT Id, Number, TrackingNumber, DocumentNumber, Customer, State, Carrier FROM waybills WHERE Setting = @sklep AND LaterAddToERP = 1", "waybills", ref ds,
                    new List<SqlParameter>() { new SqlParameter("@sklep", this.IdUstawienia) });
            }
            this.gvPaczki.DataSource = ds.Tables.Contains("waybills") ? ds.Tables["waybills"] : null;
        }

        private void InitializeComponent()
        {
            this.gvPaczki = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvPaczki.Dock = DockStyle.Fill;
            this.gvPaczki.ReadOnly = true;
            this.gvPaczki.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvPaczki.Name = "gvPaczki";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvPaczki);
            this.Name = "a_paczka";
            this.Text = "Allegro - paczki do ERP";
            this.Load += new EventHandler(this.a_paczka_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
