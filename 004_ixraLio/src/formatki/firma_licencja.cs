using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ixraLio.formatki
{
    /// <summary>
    /// Licencja modułu (Soft_ID): klucz i numer licencji sprawdzane w serwisie programu; dopiero
    /// potwierdzona licencja zapisuje się z datą ważności. Otwarta dla modułu BWS (ApplicationSource
    /// ustawione) pokazuje też konfigurację BWS ustawienia UstawieniaId, zapisywaną w BSW_Configs razem
    /// z danymi połączenia (Cmd*).
    /// </summary>
    public class firma_licencja : RadForm
    {
        private readonly string ConnStr;

        public string CmdUser { get; set; }
        public string CmdPwd { get; set; }
        public string CmdDatabase { get; set; }
        public string CmdServer { get; set; }
        public bool CmdIsAuth { get; set; }
        public bool UpdateOrders { get; set; }
        public bool DebugBSW { get; set; }
        public bool HelpSubiekt { get; set; }
        public int UstawieniaId { get; set; }
        public string ApplicationSource { get; set; }
        public string ApplicationPath { get; set; }
        public int Soft_ID { get; set; }
        public bralaVik.Rejestry.Helpers.Licencja uLicencja { get; set; }
        public bralaVik.Rejestry.Helpers.Webserwis uWebserwis { get; set; }

        /// <summary>
        /// Konfiguracja BWS jednego ustawienia (wiersz BSW_Configs); Form1 trzyma jej kopię w pliku JSON.
        /// </summary>
        public class BWSConfig
        {
            public string SettingId { get; set; }
            public int sklep_ID { get; set; }
            public string API { get; set; }
            public string Key { get; set; }
            public string TaxID { get; set; }
            public string ClientId { get; set; }
            public string ClientSecret { get; set; }
            public string ApplicationSource { get; set; }
            public string ApplicationPath { get; set; }
            public string CmdUser { get; set; }
            public string CmdPwd { get; set; }
            public string CmdAppUser { get; set; }
            public string CmdAppPwd { get; set; }
            public string CmdServer { get; set; }
            public string CmdDatabase { get; set; }
            public bool CmdIsAuth { get; set; }
            public bool Debug { get; set; }
            public bool UpdateOrders { get; set; }
        }

        /// <summary>
        /// Konfiguracja BWS ustawienia settingId albo null, gdy jej nie zapisano.
        /// </summary>
        public static BWSConfig GetConfig(string user, int settingId, string connStr)
        {
            using (var db = new ixraLio.DataNew.ModelERP(connStr))
            {
                var x = db.BSW_Configs.Where(a => a.SettingId == settingId).FirstOrDefault();
                if (x == null)
                    return null;
                return new BWSConfig
                {
                    SettingId = x.SettingId.ToString(),
                    sklep_ID = x.SettingId,
                    API = x.API,
                    Key = x.Key,
                    TaxID = x.TaxID,
                    ClientId = x.ClientId,
                    ClientSecret = x.ClientSecret,
                    ApplicationSource = x.ApplicationSource,
                    ApplicationPath = x.ApplicationPath,
                    CmdUser = x.CmdUser,
                    CmdPwd = x.CmdPwd,
                    CmdAppUser = x.CmdAppUser,
                    CmdAppPwd = x.CmdAppPwd,
                    CmdServer = x.CmdServer,
                    CmdDatabase = x.CmdDatabase,
                    CmdIsAuth = x.CmdIsAuth ?? false,
                    Debug = x.Debug ?? false,
                    UpdateOrders = x.UpdateOrders ?? false
                };
            }
        }

        public firma_licencja(string connStr)
        {
            ConnStr = connStr;
            InitializeComponent();
        }

        private void firma_licencja_Load(object sender, EventArgs e)
        {
            txtKlucz.Text = uLicencja?.User ?? string.Empty;
            txtLicencja.Text = uLicencja?.Pwd ?? string.Empty;
            lblWaznosc.Text = string.IsNullOrEmpty(uLicencja?.Data) ? "Brak licencji." : "Ważna do: " + uLicencja.Data;
            gbBWS.Visible = !string.IsNullOrEmpty(ApplicationSource);
            if (!gbBWS.Visible)
                return;
            try
            {
                var config = GetConfig(uLicencja?.User, UstawieniaId, ConnStr);
                if (config != null)
                {
                    txtApi.Text = config.API;
                    txtTaxId.Text = config.TaxID;
                    txtClientId.Text = config.ClientId;
                    txtClientSecret.Text = config.ClientSecret;
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(this, "Nie udało się odczytać konfiguracji BWS. Opis: " + ex.Message, Text, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Sprawdza licencję w serwisie programu; zapisuje ją tylko, gdy serwis ją potwierdzi.
        /// </summary>
        private void butSprawdz_Click(object sender, EventArgs e)
        {
            try
            {
                var licencja = new ixraLio.objekty.licencje { User = txtKlucz.Text.Trim(), Pwd = txtLicencja.Text.Trim() };
                licencja.Pobierz(Soft_ID);
                if (uLicencja != null)
                {
                    uLicencja.User = licencja.User;
                    uLicencja.Pwd = licencja.Pwd;
                    uLicencja.Data = licencja.Date.ToString("yyyy-MM-dd");
                    uLicencja.Webserwis = licencja.WebSerwis;
                    uLicencja.Save();
                }
                lblWaznosc.Text = "Ważna do: " + licencja.Date.ToString("yyyy-MM-dd");
                RadMessageBox.Show(this, "Licencja została zapisana.", Text, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(this, "Licencja nie została potwierdzona. Opis: " + ex.Message, Text, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void butZapiszBWS_Click(object sender, EventArgs e)
        {
            try
            {
                using (var db = new ixraLio.DataNew.ModelERP(ConnStr))
                {
                    var x = db.BSW_Configs.Where(a => a.SettingId == UstawieniaId).FirstOrDefault();
                    if (x == null)
                    {
                        x = new ixraLio.DataNew.BSW_Config { SettingId = UstawieniaId };
                        db.BSW_Configs.Add(x);
                    }
                    x.API = txtApi.Text.Trim();
                    x.TaxID = txtTaxId.Text.Trim();
                    x.ClientId = txtClientId.Text.Trim();
                    x.ClientSecret = txtClientSecret.Text.Trim();
                    x.Key = uLicencja?.User;
                    x.ApplicationSource = ApplicationSource;
                    x.ApplicationPath = ApplicationPath;
                    x.CmdUser = CmdUser;
                    x.CmdPwd = CmdPwd;
                    x.CmdServer = CmdServer;
                    x.CmdDatabase = CmdDatabase;
                    x.CmdIsAuth = CmdIsAuth;
                    x.Debug = DebugBSW;
                    x.UpdateOrders = UpdateOrders;
                    db.SaveChanges();
                }
                RadMessageBox.Show(this, "Konfiguracja BWS została zapisana.", Text, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(this, "Nie udało się zapisać konfiguracji BWS. Opis: " + ex.Message, Text, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private RadGroupBox gbLicencja;
        private RadLabel lblKlucz;
        private RadTextBox txtKlucz;
        private RadLabel lblLicencja;
        private RadTextBox txtLicencja;
        private RadLabel lblWaznosc;
        private RadButton butSprawdz;
        private RadGroupBox gbBWS;
        private RadLabel lblApi;
        private RadTextBox txtApi;
        private RadLabel lblTaxId;
        private RadTextBox txtTaxId;
        private RadLabel lblClientId;
        private RadTextBox txtClientId;
        private RadLabel lblClientSecret;
        private RadTextBox txtClientSecret;
        private RadButton butZapiszBWS;

        private void InitializeComponent()
        {
            this.gbLicencja = new RadGroupBox();
            this.lblKlucz = new RadLabel();
            this.txtKlucz = new RadTextBox();
            this.lblLicencja = new RadLabel();
            this.txtLicencja = new RadTextBox();
            this.lblWaznosc = new RadLabel();
            this.butSprawdz = new RadButton();
            this.gbBWS = new RadGroupBox();
            this.lblApi = new RadLabel();
            this.txtApi = new RadTextBox();
            this.lblTaxId = new RadLabel();
            this.txtTaxId = new RadTextBox();
            this.lblClientId = new RadLabel();
            this.txtClientId = new RadTextBox();
            this.lblClientSecret = new RadLabel();
            this.txtClientSecret = new RadTextBox();
            this.butZapiszBWS = new RadButton();
            this.gbLicencja.SuspendLayout();
            this.gbBWS.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLicencja
            // 
            this.gbLicencja.Controls.Add(this.lblKlucz);
            this.gbLicencja.Controls.Add(this.txtKlucz);
            this.gbLicencja.Controls.Add(this.lblLicencja);
            this.gbLicencja.Controls.Add(this.txtLicencja);
            this.gbLicencja.Controls.Add(this.lblWaznosc);
            this.gbLicencja.Controls.Add(this.butSprawdz);
            this.gbLicencja.HeaderText = "Licencja";
            this.gbLicencja.Location = new System.Drawing.Point(12, 12);
            this.gbLicencja.Name = "gbLicencja";
            this.gbLicencja.Size = new System.Drawing.Size(420, 140);
            this.gbLicencja.Text = "Licencja";
            this.lblKlucz.Location = new System.Drawing.Point(10, 28);
            this.lblKlucz.Name = "lblKlucz";
            this.lblKlucz.Text = "Klucz:";
            this.txtKlucz.Location = new System.Drawing.Point(110, 26);
            this.txtKlucz.Name = "txtKlucz";
            this.txtKlucz.Size = new System.Drawing.Size(295, 20);
            this.lblLicencja.Location = new System.Drawing.Point(10, 56);
            this.lblLicencja.Name = "lblLicencja";
            this.lblLicencja.Text = "Licencja:";
            this.txtLicencja.Location = new System.Drawing.Point(110, 54);
            this.txtLicencja.Name = "txtLicencja";
            this.txtLicencja.PasswordChar = '*';
            this.txtLicencja.Size = new System.Drawing.Size(295, 20);
            this.lblWaznosc.Location = new System.Drawing.Point(10, 84);
            this.lblWaznosc.Name = "lblWaznosc";
            this.lblWaznosc.Text = "Brak licencji.";
            this.butSprawdz.Location = new System.Drawing.Point(265, 104);
            this.butSprawdz.Name = "butSprawdz";
            this.butSprawdz.Size = new System.Drawing.Size(140, 24);
            this.butSprawdz.Text = "Sprawdź i zapisz";
            this.butSprawdz.Click += new System.EventHandler(this.butSprawdz_Click);
            // 
            // gbBWS
            // 
            this.gbBWS.Controls.Add(this.lblApi);
            this.gbBWS.Controls.Add(this.txtApi);
            this.gbBWS.Controls.Add(this.lblTaxId);
            this.gbBWS.Controls.Add(this.txtTaxId);
            this.gbBWS.Controls.Add(this.lblClientId);
            this.gbBWS.Controls.Add(this.txtClientId);
            this.gbBWS.Controls.Add(this.lblClientSecret);
            this.gbBWS.Controls.Add(this.txtClientSecret);
            this.gbBWS.Controls.Add(this.butZapiszBWS);
            this.gbBWS.HeaderText = "BWS";
            this.gbBWS.Location = new System.Drawing.Point(12, 160);
            this.gbBWS.Name = "gbBWS";
            this.gbBWS.Size = new System.Drawing.Size(420, 170);
            this.gbBWS.Text = "BWS";
            this.lblApi.Location = new System.Drawing.Point(10, 28);
            this.lblApi.Name = "lblApi";
            this.lblApi.Text = "Klucz API:";
            this.txtApi.Location = new System.Drawing.Point(110, 26);
            this.txtApi.Name = "txtApi";
            this.txtApi.Size = new System.Drawing.Size(295, 20);
            this.lblTaxId.Location = new System.Drawing.Point(10, 56);
            this.lblTaxId.Name = "lblTaxId";
            this.lblTaxId.Text = "NIP:";
            this.txtTaxId.Location = new System.Drawing.Point(110, 54);
            this.txtTaxId.Name = "txtTaxId";
            this.txtTaxId.Size = new System.Drawing.Size(295, 20);
            this.lblClientId.Location = new System.Drawing.Point(10, 84);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Text = "Client ID:";
            this.txtClientId.Location = new System.Drawing.Point(110, 82);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(295, 20);
            this.lblClientSecret.Location = new System.Drawing.Point(10, 112);
            this.lblClientSecret.Name = "lblClientSecret";
            this.lblClientSecret.Text = "Client secret:";
            this.txtClientSecret.Location = new System.Drawing.Point(110, 110);
            this.txtClientSecret.Name = "txtClientSecret";
            this.txtClientSecret.PasswordChar = '*';
            this.txtClientSecret.Size = new System.Drawing.Size(295, 20);
            this.butZapiszBWS.Location = new System.Drawing.Point(265, 136);
            this.butZapiszBWS.Name = "butZapiszBWS";
            this.butZapiszBWS.Size = new System.Drawing.Size(140, 24);
            this.butZapiszBWS.Text = "Zapisz";
            this.butZapiszBWS.Click += new System.EventHandler(this.butZapiszBWS_Click);
            // 
            // firma_licencja
            // 
            this.ClientSize = new System.Drawing.Size(444, 342);
            this.Controls.Add(this.gbLicencja);
            this.Controls.Add(this.gbBWS);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "firma_licencja";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Licencja";
            this.Load += new System.EventHandler(this.firma_licencja_Load);
            this.gbLicencja.ResumeLayout(false);
            this.gbBWS.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
