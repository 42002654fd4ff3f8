/*
 * Edits and tests one web service setting in a window built in code. The caller constructs the
 * form and then sets uWebserwis and the other properties, because sklep_http_Load reads them only
 * when the window first loads. Loading copies the setting into the fields. "Testuj" sends one GET
 * request to the typed address and shows the status and the answer. "Zapisz" copies the fields
 * back into the same uWebserwis object and saves it. Nothing is stored until "Zapisz" is pressed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;

namespace ixraLio.formatki
{
    /// <summary>
    /// The shop's web service window (menu "Webserwis" and the marketplace accounts): the address,
    /// login and keys of the setting's web service, a test that calls the address and, with
    /// Widok_Zrodla, shows what it answered; "Zapisz" stores them in the settings (Webserwis).
    /// For a marketplace account an empty address starts from the marketplace's (or its
    /// sandbox's) address.
    /// </summary>
    public class sklep_http : Form
    {
        private readonly int sklepId;
        private readonly string connStr;
        /// <summary>
        /// Only when this is true is a failed test also written to evLog as an error.
        /// </summary>
        private readonly bool errorLogCmd;

        private TextBox tbSerwis;
        private TextBox tbLogin;
        private TextBox tbPwd;
        private TextBox tbClientID;
        private TextBox tbClientSecret;
        private CheckBox chkSandbox;
        private CheckBox chkBasic;
        private TextBox tbBasicLogin;
        private TextBox tbBasicPwd;
        private TextBox tbZrodlo;
        private Label lbStatus;
        private Button butTest;
        private Button butZapisz;
        private Button butAnuluj;

        /// <summary>
        /// This is read on load and written on save without a null check, so it must be set before
        /// the window is shown.
        /// </summary>
        public Webserwis uWebserwis { get; set; }
        public EventLogHelper evLog { get; set; }
        public Licencja uLicencja { get; set; }
        public int IdSoftu { get; set; }
        public string WersjaSoftu { get; set; } = string.Empty;
        public bool Widok_Zrodla { get; set; }
        public bool HelpSubiekt { get; set; }
        public bool ModRewrite { get; set; }
        public string softName { get; set; } = string.Empty;
        /// <summary>
        /// The test timeout in seconds; zero or less means 30.
        /// </summary>
        public int TimeOut { get; set; }
        public string MarketPlace { get; set; }
        public int MarketPlaceId { get; set; }
        public string MarketPlaceUrl { get; set; }
        public string SandboxUrl { get; set; }

        public sklep_http(int sklepId, string connStr, bool errorLogCmd)
        {
            this.sklepId = sklepId;
            this.connStr = connStr;
            this.errorLogCmd = errorLogCmd;
            InitializeComponent();
        }

        private void sklep_http_Load(object sender, EventArgs e)
        {
            if (HelpSubiekt)
            {
                HelpProvider help = new HelpProvider();
                help.HelpNamespace = "help.chm";
                help.SetHelpNavigator(this, HelpNavigator.TableOfContents);
            }
            if (!string.IsNullOrEmpty(MarketPlace))
                Text = "Webserwis - " + MarketPlace;
            tbZrodlo.Visible = Widok_Zrodla;
            tbSerwis.Text = uWebserwis.Serwis;
            tbLogin.Text = uWebserwis.Login;
            tbPwd.Text = uWebserwis.Pwd;
            tbClientID.Text = uWebserwis.ClientID;
            tbClientSecret.Text = uWebserwis.ClientSecret;
            chkSandbox.Checked = uWebserwis.Sandbox;
            chkBasic.Checked = uWebserwis.BasicAuth;
            tbBasicLogin.Text = uWebserwis.BasicLogin;
            tbBasicPwd.Text = uWebserwis.BasicPwd;
            // Only an empty or blank stored address is replaced. The stored Sandbox flag picks
            // SandboxUrl or MarketPlaceUrl, and a null URL leaves the box empty. Ticking the box
            // later doesn't change the address.
            if (string.IsNullOrWhiteSpace(tbSerwis.Text))
                tbSerwis.Text = (chkSandbox.Checked ? SandboxUrl : MarketPlaceUrl) ?? string.Empty;
        }

        private void butTest_Click(object sender, EventArgs e)
        {
            string url = tbSerwis.Text.Trim();
            Uri uri;
            // An address that isn't absolute, such as "shop.local/api", stops here with a message,
            // and no request is sent.
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                lbStatus.Text = "Niepoprawny adres webserwisu.";
                return;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                // Seconds become milliseconds: TimeOut 20 gives 20000 ms, and TimeOut 0 gives
                // 30000 ms.
                request.Timeout = (TimeOut > 0 ? TimeOut : 30) * 1000;
                // The value is built as "softName/WersjaSoftu (IdSoftu)", so name "X", version
                // "2.1" and id 7 give "X/2.1 (7)".
                request.UserAgent = string.Format("{0}/{1} ({2})", softName, WersjaSoftu, IdSoftu);
                if (chkBasic.Checked)
                    request.Credentials = new NetworkCredential(tbBasicLogin.Text, tbBasicPwd.Text);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    tbZrodlo.Text = reader.ReadToEnd();
                    lbStatus.Text = string.Format("Webserwis odpowiada ({0} {1}).", (int)response.StatusCode, response.StatusDescription);
                }
            }
            catch (WebException ex)
            {
                lbStatus.Text = "Brak połączenia z webserwisem: " + ex.Message;
                // An HTTP error status such as 404 or 500 still carries the server's answer, which
                // is shown here; a timeout or an unreachable host has no answer.
                if (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
                        tbZrodlo.Text = reader.ReadToEnd();
                }
                // When evLog is null, the entry is skipped without an error.
                if (errorLogCmd)
                    evLog?.WriteEntry(lbStatus.Text, EventType.Error);
            }
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            // Every text except the two passwords is trimmed; the passwords are stored exactly as
            // typed, spaces included.
            uWebserwis.Serwis = tbSerwis.Text.Trim();
            uWebserwis.Login = tbLogin.Text.Trim();
            uWebserwis.Pwd = tbPwd.Text;
            uWebserwis.ClientID = tbClientID.Text.Trim();
            uWebserwis.ClientSecret = tbClientSecret.Text.Trim();
            uWebserwis.Sandbox = chkSandbox.Checked;
            uWebserwis.BasicAuth = chkBasic.Checked;
            uWebserwis.BasicLogin = tbBasicLogin.Text.Trim();
            uWebserwis.BasicPwd = tbBasicPwd.Text;
            // If Save throws, the window stays open, because Close comes after it.
            uWebserwis.Save();
            Close();
        }

        /// <summary>
        /// Lays out the controls by hand and attaches the Load handler, so the constructor must
        /// call this before the caller shows the window.
        /// </summary>
        private void InitializeComponent()
        {
            tbSerwis = new TextBox { Name = "tbSerwis", Location = new Point(150, 15), Size = new Size(330, 22) };
            tbLogin = new TextBox { Name = "tbLogin", Location = new Point(150, 45), Size = new Size(330, 22) };
            tbPwd = new TextBox { Name = "tbPwd", Location = new Point(150, 75), Size = new Size(330, 22), UseSystemPasswordChar = true };
            tbClientID = new TextBox { Name = "tbClientID", Location = new Point(150, 105), Size = new Size(330, 22) };
            tbClientSecret = new TextBox { Name = "tbClientSecret", Location = new Point(150, 135), Size = new Size(330, 22), UseSystemPasswordChar = true };
            chkSandbox = new CheckBox { Name = "chkSandbox", Text = "Sandbox", Location = new Point(150, 165), Size = new Size(100, 22) };
            chkBasic = new CheckBox { Name = "chkBasic", Text = "Basic Auth", Location = new Point(260, 165), Size = new Size(100, 22) };
            tbBasicLogin = new TextBox { Name = "tbBasicLogin", Location = new Point(150, 195), Size = new Size(160, 22) };
            tbBasicPwd = new TextBox { Name = "tbBasicPwd", Location = new Point(320, 195), Size = new Size(160, 22), UseSystemPasswordChar = true };
            tbZrodlo = new TextBox { Name = "tbZrodlo", Location = new Point(20, 260), Size = new Size(460, 150), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
            lbStatus = new Label { Name = "lbStatus", Location = new Point(20, 230), Size = new Size(460, 22) };
            butTest = new Button { Name = "butTest", Text = "Testuj", Location = new Point(20, 420), Size = new Size(100, 28) };
            butZapisz = new Button { Name = "butZapisz", Text = "Zapisz", Location = new Point(270, 420), Size = new Size(100, 28) };
            butAnuluj = new Button { Name = "butAnuluj", Text = "Anuluj", Location = new Point(380, 420), Size = new Size(100, 28), DialogResult = DialogResult.Cancel };
            butTest.Click += butTest_Click;
            butZapisz.Click += butZapisz_Click;
            butAnuluj.Click += (s, e) => Close();
            Load += sklep_http_Load;
            Controls.Add(new Label { Text = "Adres webserwisu", Location = new Point(20, 18), AutoSize = true });
            Controls.Add(new Label { Text = "Login", Location = new Point(20, 48), AutoSize = true });
            Controls.Add(new Label { Text = "Hasło", Location = new Point(20, 78), AutoSize = true });
            Controls.Add(new Label { Text = "Client ID", Location = new Point(20, 108), AutoSize = true });
            Controls.Add(new Label { Text = "Client secret", Location = new Point(20, 138), AutoSize = true });
            Controls.Add(new Label { Text = "Basic login / hasło", Location = new Point(20, 198), AutoSize = true });
            Controls.AddRange(new Control[] { tbSerwis, tbLogin, tbPwd, tbClientID, tbClientSecret, chkSandbox, chkBasic, tbBasicLogin, tbBasicPwd, lbStatus, tbZrodlo, butTest, butZapisz, butAnuluj });
            ClientSize = new Size(500, 465);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "sklep_http";
            Text = "Webserwis";
        }
    }
}
