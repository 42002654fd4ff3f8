/*
 * Imports one shop's Allegro orders into the program database and then into the ERP. The button
 * configures a fresh importer with the program connection, event log source, Allegro settings and
 * shop id, then shows the returned documents in the grid. It passes those documents to DoERP,
 * which opens an ERP connection chosen by IdProgramu and imports each document in its own
 * transaction. Importer errors and ERP refusals are joined into one text that is logged and shown
 * as a warning; an exception is shown as an error. uProdukty must be set whenever documents
 * arrive.
 */
namespace allegro_api.Formatki.Allegro
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using lormeVan.Set.Zamowienia;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Allegro orders of the shop settings IdUstawienia: "Pobierz zamówienia" runs the order
    /// import (AllegroOrderSync.AllegroOrderImporter) against the program's own database, lists
    /// the orders it brought and hands them to the ERP as the shop orders go there (ImportDokumentu).
    /// Opened from Form1's Allegro menu.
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
        /// <summary>
        /// VatMaps starts empty and is handed unchanged to every document import.
        /// </summary>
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
            // A new importer on each click, so no state carries over from an earlier run.
            AllegroOrderSync.AllegroOrderImporter importer = new AllegroOrderSync.AllegroOrderImporter();
            importer.SetConnectionString(this.ConnStrEmo);
            importer.SetEventLogSource(this.App);
            importer.SetAllegroSettings(this.uAllegro);
            importer.IdUstawienia = this.IdUstawienia;
            try
            {
                bralaVik.web.zamowienia zamowienia = importer.ImportCheckoutForms();
                // The grid lists every document the importer returned, including ones the ERP
                // later refuses.
                this.gvZamowienia.DataSource = zamowienia.Dokumenty;
                string bledy = importer.GetLastError();
                // The ERP step runs only when documents arrived. Trim removes the separator left
                // by an empty part: importer error "" and refusals "A1: x" give "A1: x". If both
                // parts are empty, no message appears.
                if (zamowienia.Dokumenty.Count > 0)
                    bledy = string.Join(Environment.NewLine, new[] { bledy, this.DoERP(zamowienia.Dokumenty) }).Trim();
                if (!string.IsNullOrEmpty(bledy))
                {
                    this.evLog?.WriteEntry(bledy, System.Diagnostics.EventLogEntryType.Error);
                    MessageBox.Show(bledy, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                this.evLog?.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each order into the ERP of IdProgramu (ImportDokumentu.Make in its own transaction, as the
        /// shop orders screen does), with the ERP login of DbConfig, the shop's settings (uProdukty),
        /// the VAT mapping and the company IdFirmy; the refusals, one a line.
        /// </summary>
        private string DoERP(List<bralaVik.web.dok> dokumenty)
        {
            var bledy = new List<string>();
            // The connection class is picked by IdProgramu and given its login data before Open.
            // If Open fails, the whole batch returns a single "ERP: " message and no document is
            // tried.
            lormeVan.Set.Connection.iConnection connect = lormeVan.Set.Fabryka.GetConn(this.IdProgramu);
            connect.Dane = new lormeVan.Set.Connection.Wejcie()
            {
                AppConfig = this.DbConfig,
                DefaultConfig = new wapro2sklep.DbConfigParametersDefault(),
                IdUstawienia = this.IdUstawienia,
                EmoDB = this.EmoBaza,
                ErpDB = this.ErpBaza
            };
            // Disposing an ERP connection that did not open throws (WFMAG), so it is disposed only once open.
            if (!connect.Open())
                return "ERP: " + connect.ErrMsg;

            using (connect)
            {
                // One input built from the shop settings serves every document in the batch.
                DaneInput input = new DaneInput()
                {
                    VatMaps = this.VatMaps,
                    PoCzymSzykacProduktu = this.uProdukty.SklepSymbolProduktu,
                    MagazynGlowny = this.uProdukty.SubMagazyn,
                    Pracownik = this.uProdukty.Pracownik,
                    NowyDetal = this.uProdukty.NowyDetal,
                    PustyNipDetal = this.uProdukty.PustyNipDetal,
                    SymbolAutoSubiekt = this.uProdukty.SymbolAutoSubiekt,
                    ReservationType = this.uProdukty.ReservationType,
                    SzukajPoEAN = this.uProdukty.szukajPoKodzieEAN,
                    CennikKontrahenta = this.uProdukty.PoziomCenKontrahenta,
                    StatusZam = this.uProdukty.StatusPrzyjecia,
                    IdProgramu = this.IdProgramu,
                    IdUstawienia = this.IdUstawienia,
                    EmoBaza = this.EmoBaza,
                    DaneW2S = new DaneW2S() { FirmaId = this.IdFirmy, UzytkownikId = this.uProdukty.UzytkownikId },
                    DomyslnaJednostka = this.uProdukty.DomyslnaJednostka,
                    CzyWymusicSymbolKontrahenta = this.uProdukty.CzyWymusicSymbolKontrahenta,
                    SymbolWymuszonegoKontrahenta = this.uProdukty.SymbolWymuszonegoKontrahenta,
                    CzyWymusicSymbolBezNip = this.uProdukty.CzyWymusicSymbolBezNip,
                    CustomerField = this.uProdukty.CustomerField
                };

                foreach (bralaVik.web.dok zDok in dokumenty)
                {
                    // Each document has its own transaction. It is committed on success and rolled
                    // back on refusal or exception, and the next document is still processed, so
                    // one refused order does not stop the rest.
                    connect.BeginTransaction();
                    DaneOut outputValues = new DaneOut();
                    ImportDokumentu dok = new ImportDokumentu();
                    try
                    {
                        // The login is decrypted from DbConfig for each document, so the import
                        // uses the same server credentials as the connection.
                        dok.ConnectionInfo = new ConnectionInfo()
                        {
                            DatabaseName = this.ErpBaza,
                            IsWindowsAuthentication = this.DbConfig.IsWindowsAuthentication,
                            Password = bralaVik.Cryptography.CryptoDES.Decrypt(this.DbConfig.Password),
                            Server = this.DbConfig.Server,
                            UserName = bralaVik.Cryptography.CryptoDES.Decrypt(this.DbConfig.UserName),
                            Przekazano = true
                        };
                        // continue after Commit skips the Rollback below, which is reached only
                        // after a refusal or an exception.
                        if (dok.Make(zDok, connect, input, ref outputValues))
                        {
                            connect.Commit();
                            continue;
                        }

                        // Refusals read "number: message"; order 123 refused with "no product"
                        // gives "123: no product".
                        bledy.Add(zDok.Numer + ": " + dok.ErrMsg);
                    }
                    catch (Exception ex)
                    {
                        bledy.Add(zDok.Numer + ": " + ex.Message);
                    }

                    connect.Rollback();
                }
            }

            // An empty string means every document was committed.
            return string.Join(Environment.NewLine, bledy);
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
