namespace allegro_api.Formatki.Allegro
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using lormeVan.Set.Zamowienia;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Allegro orders of the shop settings IdUstawienia: "Pobierz zamówienia" runs the order
    /// import (AllegroOrderSync.AllegroOrderImporter) against the program's own database and lists
    /// the orders it brought. Opened from Form1's Allegro menu.
    /// </summary>
    public class a_zamowienia : RadForm
    {
        private readonly calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters DbConfig;
        private readonly string ConnStr;
        private readonly string ConnStrEmo;
        private readonly string EmoBaza;
        private readonly string ErpBaza;
        private readonly string App;
        private RadGridView gvZamowienia;
        private RadButton btnPobierz;

        public int IdFirmy { get; set; }
        public int IdProgramu { get; set; }
        public int IdUstawienia { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        public bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }
        public List<VatMap> VatMaps { get; set; } = new List<VatMap>();

        public a_zamowienia(calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters dbConfig, string connStr, string connStrEmo, string emoBaza, string erpBaza, string app)
        {
            InitializeComponent();

            this.DbConfig = dbConfig;
            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.EmoBaza = emoBaza;
            this.ErpBaza = erpBaza;
            this.App = app;
        }

        private void btnPobierz_Click(object sender, EventArgs e)
        {
            AllegroOrderSync.AllegroOrderImporter importer = new AllegroOrderSync.AllegroOrderImporter();
            importer.SetConnectionString(this.ConnStrEmo);
            importer.SetEventLogSource(this.App);
            importer.SetAllegroSettings(this.uAllegro);
            importer.IdUstawienia = this.IdUstawienia;
            try
            {
                bralaVik.web.zamowienia zamowienia = importer.ImportCheckoutForms();
                this.gvZamowienia.DataSource = zamowienia.Dokumenty;
                if (!string.IsNullOrEmpty(importer.GetLastError()))
                {
                    this.evLog?.WriteEntry(importer.GetLastError(), System.Diagnostics.EventLogEntryType.Error);
                    MessageBox.Show(importer.GetLastError(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                this.evLog?.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.gvZamowienia = new RadGridView();
            this.btnPobierz = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.gvZamowienia.Dock = DockStyle.Fill;
            this.gvZamowienia.ReadOnly = true;
            this.gvZamowienia.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.gvZamowienia.Name = "gvZamowienia";
            this.btnPobierz.Dock = DockStyle.Top;
            this.btnPobierz.Name = "btnPobierz";
            this.btnPobierz.Text = "Pobierz zamówienia";
            this.btnPobierz.Click += new EventHandler(this.btnPobierz_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gvZamowienia);
            this.Controls.Add(this.btnPobierz);
            this.Name = "a_zamowienia";
            this.Text = "Allegro - zamówienia";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
