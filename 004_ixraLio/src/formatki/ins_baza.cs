/*
 * Lets the user edit the shop's MySQL connection settings held in uMySQL, or fill them in from the
 * shop's own config file fetched over FTP. On Load the flags Klucz, Prefiks and HelpSubiekt shape
 * the form and ZaladujNowy copies uMySQL into the text boxes; the save button writes them back
 * through ZapiszNowy. The fill button picks a remote path by Silnik, downloads it from
 * KatalogDomowy with the uFTP settings, and parses it into the dane* fields. Those values then go
 * to uMySQL, which is saved, and to the text boxes. uMySQL, uFTP, Silnik, KatalogDomowy and the
 * flags must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ixraLio.formatki
{
    public partial class ins_baza : Telerik.WinControls.UI.RadForm
    {
        public ins_baza()
        {
            // InitializeComponent creates the controls, so it has to run before ToolTip attaches
            // hints to them.
            InitializeComponent();
            ToolTip();
        }

        /// <summary>
        /// Uses one ToolTip instance for every control, and each label gets the same text as its
        /// text box, so hovering over either one shows the hint.
        /// </summary>
        private void ToolTip()
        {
            ToolTip toolTip = new ToolTip();

            toolTip.SetToolTip(lbHost, "Określa host bazy danych sklepu internetowego");
            toolTip.SetToolTip(txtHost, "Określa host bazy danych sklepu internetowego");
            toolTip.SetToolTip(label5, "Określa port bazy danych sklepu internetowego");
            toolTip.SetToolTip(txtPort, "Określa port bazy danych sklepu internetowego");
            toolTip.SetToolTip(label3, "Określa nazwę bazy danych sklepu internetowego");
            toolTip.SetToolTip(txtBaza, "Określa nazwę bazy danych sklepu internetowego");
            toolTip.SetToolTip(label1, "Określa użytkownika bazy danych sklepu internetowego");
            toolTip.SetToolTip(txtUser, "Określa użytkownika bazy danych sklepu internetowego");
            toolTip.SetToolTip(label2, "Określa hasło na użytkownika do bazy danych sklepu internetowego");
            toolTip.SetToolTip(txtPwd, "Określa hasło na użytkownika do bazy danych sklepu internetowego");
            toolTip.SetToolTip(label4, "Określa prefiks bazy danych sklepu internetowego");
            toolTip.SetToolTip(txtPrefiks, "Określa prefks bazy danych sklepu internetowego");
            toolTip.SetToolTip(lbsote, "Określa klucz szyfrujący bazy danych do sklepu internetowego");
            toolTip.SetToolTip(txtKluczSote, "Określa klucz szyfrujący bazy danych do sklepu internetowego");
            toolTip.SetToolTip(butZapisz, "Przycisk umożliwia zapisanie powyższych danych");
            toolTip.SetToolTip(butUzupelnijDane, $"Przycisk umożliwia uzupełnienie danych do bazy danych sklepu internetowego na podstawie pliku konfiguracyjnego z FTP. Funkcja testowa");
        }

        /// <summary>
        /// Read in ZaladujNowy during Load and written on save or fill, so it must be assigned
        /// before the form is shown.
        /// </summary>
        public bralaVik.Rejestry.Helpers.MySQL uMySQL { get; set; }
        /// <summary>
        /// Only read when the fill button downloads the config file.
        /// </summary>
        public bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }

        /// <summary>
        /// Klucz and Prefiks are read once in Load to enable or disable the key and prefix boxes,
        /// so changing them after the form has loaded has no effect.
        /// </summary>
        private bool klucz;
        private bool prefiks;
        private bool helpSubiekt;
        /// <summary>
        /// Set by the config parsers, like the dane* string fields further down, and read by
        /// DownloadAndSetConfigFile after parsing.
        /// </summary>
        private int danePort;

        public bool Klucz
        {
            get { return klucz; }
            set { klucz = value; }
        }
        public bool Prefiks
        {
            get { return prefiks; }
            set { prefiks = value; }
        }

        public bool HelpSubiekt
        {
            get { return helpSubiekt; }
            set { helpSubiekt = value; }
        }
        public int IdUstawiania;
        /// <summary>
        /// Picks both the remote config path in GetConfigFilePath and the parser in
        /// DownloadAndSetConfigFile. The two switches must list the same engine names.
        /// </summary>
        public string Silnik { get; set; }

        /// <summary>
        /// Remote directory that is prefixed to the engine's config path. Empty or whitespace stops
        /// the fill before any FTP connection is made.
        /// </summary>
        public string KatalogDomowy { get; set; }

        private void ins_baza_Load(object sender, EventArgs e)
        {
            // When help is enabled, F1 on the form opens the Webserwis.htm topic in help.chm.
            if (helpSubiekt)
            {
                HelpProvider baza = new HelpProvider();
                baza.HelpNamespace = "help.chm";
                baza.SetHelpNavigator(this, HelpNavigator.Topic);
                baza.SetHelpKeyword(this, "Webserwis.htm");
            }
            txtKluczSote.Enabled = klucz;
            txtPrefiks.Enabled = prefiks;
            ZaladujNowy();
        }

        /// <summary>
        /// Values are stored only through this button. Closing the form any other way discards the
        /// edits.
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            ZapiszNowy();
            Close();
        }

        private void ZaladujNowy()
        {
            txtHost.Text = uMySQL.Host;
            txtBaza.Text = uMySQL.Schema;
            txtPwd.Text = uMySQL.Pwd;
            txtUser.Text = uMySQL.User;
            txtKluczSote.Text = uMySQL.KluczSote;
            txtPrefiks.Text = uMySQL.Prefix;
            // A stored port of 0 is shown as 3306, so a fresh configuration opens with the usual
            // MySQL port.
            txtPort.Text = uMySQL.Port.ToString();
            if (txtPort.Text == "0")
            {
                txtPort.Text = "3306";
            }
        }

        private void ZapiszNowy()
        {
            uMySQL.Host = txtHost.Text;
            uMySQL.Schema = txtBaza.Text;
            uMySQL.Pwd = txtPwd.Text;
            uMySQL.User = txtUser.Text;
            uMySQL.KluczSote = txtKluczSote.Text;
            uMySQL.Prefix = txtPrefiks.Text;
            int port = 0;
            // If TryParse fails (e.g. the box holds "abc"), it sets port to 0. The next load then
            // displays that 0 as 3306.
            _ = int.TryParse(txtPort.Text, out port);
            uMySQL.Port = port;
            // Save persists the changes. Until this call uMySQL only holds them in memory.
            uMySQL.Save();
        }

        /// <summary>
        /// Metoda procesuje odpowiednio plik konfiguracyjny sklepu wybranego silnika i ustawia odpowiednie klucze z bazą danych. Funkcja może działać niepoprawnie ze względu na to że pliki konfiguracyjne mogą mieć różne formatowanie.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butUzupelnijDane_Click(object sender, EventArgs e)
        {
            // The order of checks is: confirmation, then an engine with a known path, then a home
            // directory. Only after all three does the FTP download run.
            if (MessageBox.Show(this, "Czy chcesz aby integrator spróbował uzupełnić dane do bazy danych na podstawie pliku konfiguracyjnego?", "Baza danych - dane konfiguracyjne", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string path = GetConfigFilePath(Silnik);
                if (string.IsNullOrEmpty(path))
                {
                    MessageBox.Show(this, "Nie znaleziono odpowiedniej ścieżki do pliku konfiguracyjnego dla wybranego silnika sklepu. Należy podać dane do bazy danych sklepu ręcznie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!string.IsNullOrWhiteSpace(KatalogDomowy))
                {
                    var setFromFile = DownloadAndSetConfigFile(path);
                    if (setFromFile)
                    {
                        MessageBox.Show(this, $"Wypełnianie danych zakończono powodzeniem", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // DownloadAndSetConfigFile may already have shown its own FTP error, so
                        // this generic message can follow a more detailed one.
                        MessageBox.Show(this, $"Błąd przy próbie uzupełnienia danych do bazy danych sklepu internetowego. Opis: uzupełnij dane ręcznie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this, "Nie odnaleziono katalogu domowego sklepu. Należy podać dane do bazy danych sklepu ręcznie.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Metoda pobiera plik konfiguracyjny bazy danych sklepu i procesuje go pod kątem pobrania danych do loginu bazy danych sklepu.
        /// </summary>
        /// <param name="configFilePath"></param>
        private bool DownloadAndSetConfigFile(string configFilePath)
        {
            // Any exception, for example int.Parse on a non-numeric port while parsing, ends here
            // and returns false without a message of its own.
            try
            {
                Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
                ftp.Hostname = uFTP.Host;
                ftp.Password = uFTP.Pwd;
                ftp.Username = uFTP.User;
                ftp.Passive = uFTP.Pasive;
                // An FTP port of 0 falls back to 21, and TLS is enabled only when the type is
                // exactly "FTPS".
                ftp.Port = uFTP.Port == 0 ? 21 : uFTP.Port;
                ftp.AuthTls = uFTP.Type == "FTPS";
                ftp.ConnectTimeout = 20;
                ftp.ReadTimeout = 20;
                var connect = ftp.Connect();
                if (connect)
                {
                    // GetTempFileName creates an empty local file that GetFile fills. It is
                    // deleted only after the values have been applied.
                    string tempPath = System.IO.Path.GetTempFileName();
                    ftp.ChangeRemoteDir(KatalogDomowy);
                    // The remote path is the home directory followed by the engine path. For
                    // example, "/public_html" and "/app/config/parameters.php" give
                    // "/public_html/app/config/parameters.php", so KatalogDomowy should not end
                    // with a slash.
                    var download = ftp.GetFile($"{KatalogDomowy}{configFilePath}", tempPath);
                    if (download)
                    {
                        var fileContent = System.IO.File.ReadAllText(tempPath);
                        // Unknown engines parse nothing here. The button handler has already
                        // stopped them, though, because GetConfigFilePath returns empty for them.
                        switch (Silnik)
                        {
                            case "PrestaShop 9.x":
                                GetPrestaConfig(fileContent);
                                break;
                            case "PrestaShop 8.x":
                                GetPrestaConfig(fileContent);
                                break;
                            case "PrestaShop 1.6":
                            case "Presta 1.6.x":
                                GetPresta16Config(fileContent);
                                break;
                            case "shopGold":
                                GetshopGoldConfig(fileContent);
                                break;
                            default:
                                break;
                        }
                        // All dane* fields are copied whether or not the parser set them. shopGold
                        // leaves the prefix at whatever an earlier parse or the initial value
                        // left, and missing keys give null.
                        uMySQL.Host = daneHost;
                        uMySQL.Schema = daneBaza;
                        uMySQL.Pwd = danePwd;
                        uMySQL.User = daneUser;
                        uMySQL.KluczSote = daneKluczSote;
                        uMySQL.Prefix = danePrefiks;
                        uMySQL.Port = danePort;
                        uMySQL.Save();
                        txtHost.Text = daneHost;
                        txtBaza.Text = daneBaza;
                        txtPwd.Text = danePwd;
                        txtUser.Text = daneUser;
                        txtKluczSote.Text = daneKluczSote;
                        txtPrefiks.Text = danePrefiks;
                        // The text boxes are refreshed after Save so they match what was stored,
                        // which means pressing the save button afterwards writes the same values
                        // again.
                        txtPort.Text = danePort.ToString();

                        System.IO.File.Delete(tempPath);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(this, $"Błąd przy próbie pobrania pliku konfiguracyjnego bazy danych. Wystąpił błąd podczas pobierania pliku konfiguracyjnego bazy danych sklepu. Opis: " + $"{ftp.LastErrorXml}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(this, $"Błąd przy próbie pobrania pliku konfiguracyjnego bazy danych. Wystąpił błąd podczas połączenia do serwera FTP. Opis: " + $"{ftp.LastErrorXml}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Scratch state shared between the Get*Config parsers and DownloadAndSetConfigFile. It
        /// persists across fill attempts on the same form instance.
        /// </summary>
        string daneHost = "";
        string daneBaza = "";
        string daneUser = "";
        string danePwd = "";
        string daneKluczSote = "";
        string danePrefiks = "";

        private void GetPrestaConfig(string configContent)
        {
            var configValuesPresta = ExtractConfigValues(configContent);
            daneHost = configValuesPresta.ContainsKey("database_host") ? configValuesPresta["database_host"] : null;
            // A missing or blank database_port gives 3306. A non-numeric value makes int.Parse
            // throw, which fails the whole fill.
            danePort = configValuesPresta.ContainsKey("database_port") ? (string.IsNullOrWhiteSpace(configValuesPresta["database_port"]) ? 3306 : int.Parse(configValuesPresta["database_port"])) : 3306;
            daneUser = configValuesPresta.ContainsKey("database_user") ? configValuesPresta["database_user"] : null;
            danePwd = configValuesPresta.ContainsKey("database_password") ? configValuesPresta["database_password"] : null;
            daneBaza = configValuesPresta.ContainsKey("database_name") ? configValuesPresta["database_name"] : null;
            danePrefiks = configValuesPresta.ContainsKey("database_prefix") ? configValuesPresta["database_prefix"] : null;
        }

        /// <summary>
        /// PrestaShop 1.6 keeps its database settings in settings.inc.php as define('_DB_SERVER_',
        /// 'value') lines, not in the 'key' => 'value' form of the newer parameters.php.
        /// </summary>
        private void GetPresta16Config(string configContent)
        {
            daneHost = ExtractPhpDefine(configContent, "_DB_SERVER_");
            // The port is always set to 3306, because no port define is read from this file.
            danePort = 3306;
            daneUser = ExtractPhpDefine(configContent, "_DB_USER_");
            danePwd = ExtractPhpDefine(configContent, "_DB_PASSWD_");
            daneBaza = ExtractPhpDefine(configContent, "_DB_NAME_");
            danePrefiks = ExtractPhpDefine(configContent, "_DB_PREFIX_");
        }

        private void GetshopGoldConfig(string configContent)
        {
            daneHost = ExtractPhpDefine(configContent, "DB_SERVER");
            // A blank or missing DB_PORT gives 3306. Otherwise the define is extracted a second
            // time and parsed, and a non-numeric value throws.
            danePort = string.IsNullOrWhiteSpace(ExtractPhpDefine(configContent, "DB_PORT")) ? 3306 : int.Parse(ExtractPhpDefine(configContent, "DB_PORT"));
            daneUser = ExtractPhpDefine(configContent, "DB_SERVER_USERNAME");
            danePwd = ExtractPhpDefine(configContent, "DB_SERVER_PASSWORD");
            daneBaza = ExtractPhpDefine(configContent, "DB_DATABASE");
        }

        /// <summary>
        /// Metoda zwraca ścieżkę do pliku konfiguracyjnego bazy danych wg wybranego sklepu.
        /// </summary>
        /// <param name="engine"></param>
        /// <returns></returns>
        public static string GetConfigFilePath(string engine)
        {
            string result;
            switch (engine)
            {
                case "PrestaShop 9.x":
                    // The 9.x and 8.x entries share the parameters.php path and also share the
                    // GetPrestaConfig parser.
                    result = "/app/config/parameters.php";
                    break;
                case "PrestaShop 8.x":
                    result = "/app/config/parameters.php";
                    break;
                case "PrestaShop 1.6":
                case "Presta 1.6.x":
                    result = "/config/settings.inc.php";
                    break;
                case "shopGold":
                    result = "/ustawienia/ustawienia_db.php";
                    break;
                default:
                    // An empty result tells the button handler that no file can be fetched for
                    // this engine.
                    result = string.Empty;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Metoda umożliwia pobranie ciągu znaków bazy danych na podstawie zmiennej w pliku konfiguracyjnym shopGold.
        /// </summary>
        /// <param name="content"></param>
        /// <param name="variableName"></param>
        /// <returns></returns>
        public static string ExtractPhpDefine(string content, string variableName)
        {
            // The name is inserted into the regex as is, so it must contain no regex
            // metacharacters. The pattern needs the name quoted and followed directly by a comma,
            // so "DB_SERVER" does not match define('DB_SERVER_USERNAME', 'x').
            string pattern = @"define\('" + variableName + @"',\s*'(.*?)'\)";
            Match match = Regex.Match(content, pattern);

            // Returns null when the define is absent. Otherwise it returns the first match:
            // define('_DB_SERVER_', 'localhost') gives "localhost", and the lazy group stops at
            // the first quote followed by ")".
            if (!match.Success) return null;

            return match.Groups[1].Value;
        }

        /// <summary>
        /// Metoda umożliwia pobranie ciągu znaków bazy danych na podstawie zmiennej w pliku konfiguracyjnym PrestaShop.
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static Dictionary<string, string> ExtractConfigValues(string content)
        {
            var values = new Dictionary<string, string>();
            // Matches only single-quoted lines with exactly one space on each side of => and a
            // trailing comma. For example, 'database_host' => 'localhost', gives key database_host
            // and value localhost.
            var pattern = @"'(\w+)' => '(.*?)',";
            var matches = Regex.Matches(content, pattern);

            foreach (Match match in matches)
            {
                string key = match.Groups[1].Value;
                string value = match.Groups[2].Value;
                // Indexer assignment means a duplicate key keeps its last value instead of
                // throwing.
                values[key] = value;
            }

            return values;
        }
    }
}
