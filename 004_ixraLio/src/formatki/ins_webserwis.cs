using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport.Interface;
using ixraLio.objekty;
using ixraLio.regex;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Threading;
using Chilkat;

namespace ixraLio.formatki
{
    public class ins_webserwis : RadForm
    {
        #region Zmienne
        /// <summary>
        /// Exposed through Sote; tSLbaza_Click hands it to the database form as its Klucz flag, but
        /// only for the two engine names that the prefix check there excludes.
        /// </summary>
        private bool sote;
        /// <summary>
        /// Version string set on every licencje lookup and printed into the banner that HeadFile
        /// puts into uploaded PHP files.
        /// </summary>
        private string wersja_softu;
        /// <summary>
        /// Shown by the completion handler after an install with no error.
        /// </summary>
        private string helpWIkomunikat = string.Empty;
        /// <summary>
        /// Shown when the HTTP probe fails, with errMsg appended after " Opis : ".
        /// </summary>
        private string helpWIwebError = string.Empty;
        /// <summary>
        /// Shown on its own when the HTTP probe passed but the database probe failed; errMsg is not
        /// appended in that case.
        /// </summary>
        private string helpWIwebError2 = string.Empty;
        /// <summary>
        /// When true, Load attaches a help topic to the form; the flag is also forwarded to the
        /// database form.
        /// </summary>
        private bool helpSubiekt;
        /// <summary>
        /// Optional; when it is null, the success entry after an install is not written.
        /// </summary>
        public EventLogHelper evLog;
        /// <summary>
        /// Failure flag written by the install steps on the worker thread and read by
        /// bWInstall_RunWorkerCompleted; Wgrajpliki sets it for a failed file and keeps uploading
        /// the rest.
        /// </summary>
        private bool error = false;
        /// <summary>
        /// Result of the HTTP probe; the completion handler checks it first, so an old baza value
        /// from an earlier run has no effect when this is false.
        /// </summary>
        private bool web = false;
        /// <summary>
        /// Result of the database probe; it is meaningful only when web is true, because DoWork
        /// runs the probe only then.
        /// </summary>
        private bool baza = false;
        public List<DatabaseConfig> lDatabseConfig = new List<DatabaseConfig>();

        #endregion

        #region Właściwości
        public string HelpWIkomunikat
        {
            get { return helpWIkomunikat; }
            set { helpWIkomunikat = value; }
        }

        public string HelpWIwebError
        {
            get { return helpWIwebError; }
            set { helpWIwebError = value; }
        }

        public string HelpWIwebError2
        {
            get { return helpWIwebError2; }
            set { helpWIwebError2 = value; }
        }

        public bool Sote
        {
            get
            {
                return sote;
            }
            set
            {
                sote = value;
            }
        }

        public string Wersja_softu
        {
            get
            {
                return wersja_softu;
            }
            set
            {
                wersja_softu = value;
            }
        }

        public bool HelpSubiekt
        {
            get
            {
                return helpSubiekt;
            }

            set
            {
                helpSubiekt = value;
            }
        }

        /// <summary>
        /// FTP settings object: Load fills the FTP fields from it, Zapisz writes them back and
        /// saves it, and every connector built by CreateFtpConnector reads from it.
        /// </summary>
        public FTP uFTP { get; set; }

        /// <summary>
        /// MySQL settings used by the probe scripts, the SQL runner and the substitution values
        /// written into uploaded files.
        /// </summary>
        public MySQL uMySQL { get; set; }

        /// <summary>
        /// License record; its Webserwis URL becomes href and is parsed for the web service folder
        /// name, and Zapisz stores the chosen engine in it.
        /// </summary>
        public Licencja uLicencja { get; set; }

        /// <summary>
        /// Web service record holding the engine type, the generated login and password and the
        /// install date; saved by Zapisz and after an install without errors.
        /// </summary>
        public Webserwis uWebserwis { get; set; }

        /// <summary>
        /// Product id passed to the license lookups, to the substitution rule set and to the
        /// banner's product name.
        /// </summary>
        public int Id_softu { get; set; }

        /// <summary>
        /// Used as the first part of the local backup folder name.
        /// </summary>
        public string NazwaUstawienia { get; set; }

        /// <summary>
        /// Remote root folder of the shop, derived from the install path by removing "/webserwis/";
        /// used as the starting folder for the database configuration check and passed to the
        /// database form.
        /// </summary>
        public string KatalogDomowy { get; set; }
        #endregion

        /// <summary>
        /// Requests the SQL runner script that setSQL uploaded and inspects every error element
        /// under /koperta/errors. The first element whose number attribute is non-empty and outside
        /// the accepted codes makes the method return false, with the server's msg attribute in the
        /// form's errMsg. Elements without a number attribute, such as the closing
        /// &lt;error&gt;0&lt;/error&gt; marker, read as empty and are skipped. A body that does not
        /// parse as XML, an empty one included, lands in the catch and returns false.
        /// </summary>
        public bool odpalSQL()
        {
            errMsg = string.Empty;
            bool result = true;
            webserwis _webserwis = new webserwis();
            String body = _webserwis.GET(href+"sqlAction2osCommerce.php");
            try
            {
                XDocument xdoc = XDocument.Parse(body);

                foreach (XElement xel in xdoc.Root.XPathSelectElements("/koperta/errors/error"))
                {
                    // A missing attribute yields an empty string instead of an exception, which is
                    // what lets the plain success marker pass through the checks below.
                    String error = xel.Attribute("number") != null ? xel.Attribute("number").Value.ToString() : string.Empty;
                    String errMsg = xel.Attribute("msg") != null ? xel.Attribute("msg").Value.ToString() : string.Empty;

                    // Any code in this chain counts as acceptable and the loop moves on;
                    // number="1060", for example, is skipped, while any other non-empty number
                    // ends the method with false.
                    if (error != string.Empty)
                        if (error != "0") // 0- informacja o braku bledu podczas odpalan SQL
                            if (error != "1060") // 1060- kolumna powtórzona / już istniejąca
                                if (error != "1061") // 1061- indeks duplikat
                                    if (error != "42S21")
                                        if (error != "42000") // pomiń wyświetlanie komunikatu w przypadku zapytania ALTER ADD CONSTRAINT, gdy powtórzą się wartości klucza głównego
                                        {
                                            this.errMsg = "Błąd podczas aktualizacji bazy danych." + Environment.NewLine + errMsg;
                                            return false;
                                        }
                }
                // Reached when every entry was accepted or when there were no entries at all.
                result= true;
            }
            catch
            {
                result = false;
                this.errMsg = "Błąd składni XML w pliku SQL.";
            }
            return result;
        }

        /// <summary>
        /// Requests testInstalacji.php, which SprawdzWeb has just uploaded, and returns true only
        /// when /koperta/komunikat reads "ok" in any letter case. A transport error stops before
        /// parsing and is copied into errMsg; a parse error or a missing koperta root throws inside
        /// the try, and the exception message becomes errMsg. A document without komunikat returns
        /// false with errMsg left empty.
        /// </summary>
        public bool SprawdzWebserwis()
        {
            errMsg = string.Empty;
            bool result = false;
            webserwis _webserwis = new webserwis();
            String body = _webserwis.GET(href+ "testInstalacji.php");

            // An empty Error string is how this code tells a completed HTTP request from a failed
            // one.
            if (_webserwis.Error == string.Empty)
            {
                try
                {
                    XDocument xdoc = XDocument.Parse(body);
                    XElement xelKoperta = xdoc.Root.XPathSelectElement("/koperta");
                    if (xelKoperta.Element("komunikat") != null)
                        if (xelKoperta.Element("komunikat").Value.ToString().ToLower() == "ok")
                        {
                            result = true;
                        }
                        else
                            result = false;
                }
                catch (Exception _ex)
                {
                    result = false;
                    errMsg = _ex.Message;
                }
            }
            else
            {
                result = false;
                errMsg = "Błąd podczas połączenie HTTP. Opis : "+_webserwis.Error;
            }

            return result;
        }

        /// <summary>
        /// Requests testInstalacjiBaza.php uploaded by SprawdzBaza and returns true only when
        /// /koperta/error equals "0"; any other value copies the message element into errMsg. A
        /// parse failure returns false with errMsg left empty, so the completion handler shows its
        /// database message without detail.
        /// </summary>
        public bool SprawdzWebBaza()
        {
            errMsg = string.Empty;
            bool result = false;
            webserwis _webserwis = new webserwis();
            String body = _webserwis.GET(href + "testInstalacjiBaza.php");

            try
            {
                XDocument xdoc = XDocument.Parse(body);
                XElement xelKoperta = xdoc.Root.XPathSelectElement("/koperta");
                if (xelKoperta.Element("error") != null)
                    if (xelKoperta.Element("error").Value.ToString() == "0")
                    {
                        result = true;
                    }
                    else
                    {
                        errMsg = xelKoperta.Element("message") != null ? xelKoperta.Element("message").Value.ToString() : string.Empty;
                        result = false;
                    }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Installs the package on the worker thread. It asks the license service for the package
        /// location of the chosen engine id, and an empty answer stops with a message.
        /// License-supplied SQL runs before any file is downloaded, so a schema failure stops the
        /// install before remote files change. The package is then downloaded to a temp file,
        /// unpacked, and its files are uploaded. Any exception is caught and stored in error and
        /// errMsg for the completion handler.
        /// </summary>
        private void Instaluj()
        {
            try
            {
                string _zrodlo = Path.GetTempFileName();
                WebClient wbClient = new WebClient();

                ixraLio.objekty.licencje _licencje = new ixraLio.objekty.licencje(uLicencja);
                _licencje.Wersja = wersja_softu;

                // idSklepu was set by tSLinstaluj_Click from the selected engine name before the
                // worker started.
                string _nazwaZrodla = _licencje.GetWebserwis(Id_softu, idSklepu);
                if (_nazwaZrodla == string.Empty)
                {
                    errMsg = "Błąd w komunikacji ze stroną producenta oprogramowania.";
                    error = true;
                    return;
                }

                if (_licencje.SQL.Length > 0)
                {
                    if (!setSQL(_licencje.SQL))
                    {
                        error = true;
                        return;
                    }
                }
                // DownloadFile writes over the empty temp file created by GetTempFileName.
                wbClient.DownloadFile(_nazwaZrodla, _zrodlo);

                string _zrodloTmp = Path.GetTempPath() + DateTime.Now.Ticks.ToString() + @"\";
                rozpakuj.Rozpakuj(_zrodloTmp, _zrodlo);
                string _nowyTmp = Path.GetTempPath() + DateTime.Now.Ticks.ToString() + @"\";
                rozpakuj.Rozpakuj(_nowyTmp, _zrodlo);

                error = true;
                errMsg = "Błąd podczas rozpakowywania.";
                error = false;

                // Only folders inside the unpacked top-level folders are walked, and the top-level
                // folder names are not part of remote paths; files lying directly in the
                // extraction root are not uploaded. For a package holding pkg\index.php and
                // pkg\source\a.php, index.php goes to the install root and a.php to source.
                foreach (string directory in Directory.GetDirectories(_nowyTmp))
                {
                    foreach (string subdirectory in Directory.GetDirectories(directory))
                    {
                        string _dodatkowyPath = new DirectoryInfo(subdirectory).Name;

                        Wgrajpliki(subdirectory, string.Format(@"\{0}\", _dodatkowyPath), _nazwaZrodla);
                        Katalogi(subdirectory, string.Format(@"\{0}\", _dodatkowyPath), _nazwaZrodla);
                    }
                    Wgrajpliki(directory, string.Empty, _nazwaZrodla);
                }
                if (Directory.Exists(_zrodloTmp))
                    Directory.Delete(_zrodloTmp, true);

                // The install date is saved only when no file upload failed; because Wgrajpliki
                // keeps going after a failure, some files may already be on the server when this
                // is skipped.
                if (!error)
                {
                    uWebserwis.dataInstalacjiWebserwisu = DateTime.Now.ToString();
                    uWebserwis.Save();
                }


            }
            catch (Exception _ex)
            {
                error = true;
                errMsg = _ex.Message;
            }
        }

        /// <summary>
        /// Recursively mirrors the folder tree below _sciezkaGdzie: for each child folder it
        /// uploads that folder's files under _pathDodatkowy plus the child name, then recurses with
        /// the longer prefix. With "\source\" and a child lib, the files of lib are uploaded with
        /// "\source\lib\", and lib's own children follow with that prefix.
        /// </summary>
        private void Katalogi(string _sciezkaGdzie, string _pathDodatkowy, string _zrodloWebserwisu)
        {
            foreach (string directory in Directory.GetDirectories(_sciezkaGdzie))
            {
                DirectoryInfo _dinf = new DirectoryInfo(directory);
                string _katalog = _dinf.Name;

                Wgrajpliki(string.Format(@"{0}\{1}", _sciezkaGdzie, _dinf.Name), string.Format(@"{0}{1}\", _pathDodatkowy, _dinf.Name), _zrodloWebserwisu);
                Katalogi(string.Format(@"{0}\{1}", _sciezkaGdzie, _dinf.Name), string.Format(@"{0}{1}\", _pathDodatkowy, _dinf.Name), _zrodloWebserwisu);
            }
        }

        /// <summary>
        /// Uploads the files that lie directly in one local folder, rewriting .php and .htaccess
        /// lines on the way. Each call builds a fresh binary-mode connector and a fresh
        /// substitution rule set, so a new web login and password are drawn every time. Subfolders
        /// are not visited here; Katalogi and Instaluj call it once per folder.
        /// </summary>
        private void Wgrajpliki(string _sciezkaGdzie, string _podkatalog, string _zrodloWebserwisu)
        {
            ftpconnect _ftp = CreateFtpConnector(true);

            StreamReader sr;
            string _tekst = string.Empty;
            string _cala = string.Empty;

            ixraLio.regex.Regex _regex = new ixraLio.regex.Regex();

            // The md5 text is cut to eight characters before '+' and '-' are removed, so the login
            // can end up shorter than eight characters.
            _regex.Ustaw_webUser = new ixraLio.objekty.rejestry().md5(DateTime.Now.ToLongTimeString()).Substring(0, 8).Replace("+", "").Replace("-", "");
            _regex.Ustaw_webPwd = LosoweHaslo(8);

            _regex.Ustaw_dbHost = uMySQL.Host;
            _regex.Ustaw_dbSchema = uMySQL.Schema;
            _regex.Ustaw_dbPwd = uMySQL.Pwd;
            _regex.Ustaw_dbUser = uMySQL.User;
            _regex.Ustaw_dbPrefiks = uMySQL.Prefix;
            _regex.Ustaw_webSote = uMySQL.KluczSote;
            // The port is the one numeric setting here and is turned into text for the rules.
            _regex.ustaw_dbPort = uMySQL.Port.ToString();

            string _wynik = href.Replace("http://", string.Empty).Replace("https://", string.Empty);
            string[] _podzial = _wynik.Split(Convert.ToChar("/"));
            _regex.ustaw_RewriteBase = _wynik.Replace(_podzial[0], string.Empty);

            // For the engine named "SOTE 5" the stored web service login and password are left
            // unchanged; for every other engine they are overwritten with the values just
            // generated.
            if (nazwaSklepu != "SOTE 5")
            {
                uWebserwis.Login = _regex.Ustaw_webUser;
                uWebserwis.Pwd = _regex.Ustaw_webPwd;
            }

            // Stworz is called only after every Ustaw_ value is assigned; the loop below then
            // reads _regex.Kolekcja.
            _regex.Stworz(Id_softu);

            string _tempPliki = _sciezkaGdzie;

            foreach (string file in Directory.GetFiles(_tempPliki))
            {
                FileInfo _finfo = new FileInfo(file);
                string _execFile = Path.GetTempFileName();

                // FileInfo reports the whole name ".htaccess" as the extension of a file with that
                // name, so that file is rewritten as well; files with any other extension are
                // uploaded unchanged from the extracted copy.
                if (_finfo.Extension == ".php" || _finfo.Extension == ".htaccess")
                {
                    string _plik = _finfo.Name;
                    sr = File.OpenText(file);
                    _tekst = sr.ReadLine();
                    TextWriter _plikTW = new StreamWriter(_execFile);

                    while (_tekst != null)
                    {
                        // In .php files, every line that contains "<?php" has its first tag
                        // replaced by the HeadFile banner, which itself begins with "<?php ", so
                        // the tag survives and the banner follows it: "<?php echo 1;" becomes the
                        // banner lines followed by " echo 1;". The 5 skips the five characters of
                        // the tag.
                        if (System.Text.RegularExpressions.Regex.IsMatch(_tekst, @"(<\?php)"))
                            if (_finfo.Extension == ".php")
                            {
                                int tagIdx = _tekst.IndexOf("<?php", StringComparison.Ordinal);
                                _tekst = _tekst.Substring(0, tagIdx) + HeadFile(_tekst, _zrodloWebserwisu) + _tekst.Substring(tagIdx + 5);
                            }

                        // Rules are tried in order against the current line. A rule applies only
                        // to the file whose name equals its Plik, and a match replaces the whole
                        // line with the rule's Replace text, which the later rules then see.
                        foreach (zamiana _zam in _regex.Kolekcja)
                        {
                            System.Text.RegularExpressions.Regex _Regex = new System.Text.RegularExpressions.Regex(_zam.Regex, RegexOptions.Singleline);

                            if (_plik == _zam.Plik && _Regex.IsMatch(_tekst))
                            {
                                _tekst = _zam.Replace;
                            }
                        }
                        // Lines are written with WriteLine, so line endings follow
                        // Environment.NewLine and not the source file.
                        _plikTW.WriteLine(_tekst);
                        _cala += _tekst;
                        _tekst = sr.ReadLine();
                    }
                    sr.Close();
                    _plikTW.Close();
                }
                else
                {
                    _execFile = file;
                }

                // UploadImg receives the relative folder with every backslash removed, so
                // "\source\" is passed as "source" and an empty prefix means the install root. A
                // failure sets error and overwrites errMsg, so only the last failed file is named,
                // and the loop carries on.
                if (!_ftp.UploadImg(_execFile, _podkatalog.Replace(@"\", string.Empty), _finfo.Name))
                {
                    error = true;
                    errMsg = "Błąd podczas wgrywania pliku: *" + _finfo.Name + "*. Opis błędu: " + _ftp.Error;
                }

                // Removes the rewritten temp copy; for files uploaded unchanged, _execFile points
                // at the extracted file, and that file is removed instead.
                if (File.Exists(_execFile))
                    File.Delete(_execFile);
            }
        }

        /// <summary>
        /// Returns dlugosc characters drawn with the cryptographic random generator. The alphabet
        /// has 32 characters (24 letters without l and o, plus the digits 2 to 9), and 256 is a
        /// multiple of 32, so byte % 32 picks each character equally often; a byte of 200 gives
        /// index 8, the letter i.
        /// </summary>
        private static string LosoweHaslo(int dlugosc)
        {
            const string znaki = "abcdefghijkmnpqrstuvwxyz23456789";
            byte[] bajty = new byte[dlugosc];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(bajty);
            }

            char[] wynik = new char[dlugosc];
            for (int i = 0; i < dlugosc; i++)
                wynik[i] = znaki[bajty[i] % znaki.Length];
            return new string(wynik);
        }

        /// <summary>
        /// Escapes a value for a PHP single-quoted literal. Backslashes are doubled first and
        /// quotes get a backslash after that, so the backslash added before a quote is not doubled
        /// again: a'b\c becomes a\'b\\c, and null becomes empty.
        /// </summary>
        private static string PhpTekst(string wartosc)
        {
            return (wartosc ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
        }

        private string HeadFile(string linia, string _zrodloWebserwisu)
        {
            linia = "<?php " + Environment.NewLine +
                    string.Format(@"/*{0}*/", "*".PadLeft(62, Convert.ToChar("*"))) + Environment.NewLine +
                    string.Format(@"/*          {0}*/", string.Format("softvendor.example © {0}", DateTime.Now.Year.ToString()).PadRight(52, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*          {0}*/", "http://www.softvendor.example".PadRight(52, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*          {0}*/", "e-mail: info@softvendor.example".PadRight(52, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*          {0}: {1}*/", "produkt", licencje.jakiAgent(Id_softu).PadRight(43, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*          {0}: {1}*/", "wersja", wersja_softu.PadRight(44, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*          {0}: {1}*/", "webserwis", nazwaSklepu.PadRight(41, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*          {0}: {1}*/", "sciezka", _zrodloWebserwisu.PadRight(43, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*          {0}: {1}*/", "data", DateTime.Now.ToShortDateString().PadRight(46, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*          {0}: {1}*/", "godz", DateTime.Now.ToLongTimeString().PadRight(46, Convert.ToChar(" "))) + Environment.NewLine +
                    string.Format(@"/*{0}*/", "*".PadLeft(62, Convert.ToChar("*"))) + Environment.NewLine;
            return linia;
        }

        /// <summary>
        /// InitializeComponent must run before ToolTip, because the tips are attached to the
        /// controls it creates.
        /// </summary>
        public ins_webserwis()
        {
            InitializeComponent();
            ToolTip();
        }

        /// <summary>
        /// One ToolTip instance serves every label and field pair; the toolbar tip warns that
        /// reinstalling over a modified web service is not recommended.
        /// </summary>
        private void ToolTip()
        {
            System.Windows.Forms.ToolTip _tip = new System.Windows.Forms.ToolTip();

            _tip.SetToolTip(label5, "Określa adres webserwisu jaki został przypisany do licencji");
            _tip.SetToolTip(txtWebSerwis, "Określa adres webserwisu jaki został przypisany do licencji");
            _tip.SetToolTip(label4, "Pole określa silnik sklepu do jakiego będziemy instalowali webserwis");
            _tip.SetToolTip(cBtypsklepu, "Pole określa silnik sklepu do jakiego będziemy instalowali webserwis");
            _tip.SetToolTip(label7, "Określa typ połączenia do serwera FTP");
            _tip.SetToolTip(cbTypFTP, "Określa typ połączenia do serwera FTP");
            _tip.SetToolTip(lbHost, "Określa host serwera FTP");
            _tip.SetToolTip(txtHost, "Określa host serwera FTP");
            _tip.SetToolTip(label6, "Określa port serwera FTP");
            _tip.SetToolTip(txtPort, "Określa port serwera FTP");
            _tip.SetToolTip(label1, "Określa użytkownika serwera FTP");
            _tip.SetToolTip(txtUser, "Określa użytkownika serwera FTP");
            _tip.SetToolTip(label2, "Określa hasło na użytkownika do serwera FTP");
            _tip.SetToolTip(txtPwd, "Określa hasło na użytkownika do serwera FTP");
            _tip.SetToolTip(label3, "Określa katalog instalacji webserwisu. Więcej pod przyciskiem F1 w pliku pomocy");
            _tip.SetToolTip(txtPath, "Określa katalog instalacji webserwisu. Więcej pod przyciskiem F1 w pliku pomocy");
            _tip.SetToolTip(chkPasive, "Opcja pozwala załączyć przy połączeniu do serwera FTP tryb pasywny");
            _tip.SetToolTip(butZapisz, "Przycisk pozwala zapisać ustawione wartości");
            _tip.SetToolTip(butTest, "Przycisk pozwala sprawdzić poprawność połączenia do serwera FTP");
            _tip.SetToolTip(toolStrip1, "Przycisk pozwala zainstaować webserwis na serwerze FTP" + Environment.NewLine + "Uwaga: W przypadku modyfikacji webserwisu nie zalecamy instalowania ponownie webserwisu !!");
        }

        /// <summary>
        /// Fills the form from uFTP, uLicencja and uWebserwis, which the caller must assign before
        /// showing it. href is taken from the license here, and every HTTP probe appends a file
        /// name to it. A stored port of 0 is shown as 21, and an empty FTP type as "FTP". rejSklep
        /// is set before GetWebserwisy because that method uses it to preselect the engine, and
        /// GetKatalogGlownySklepu runs after txtPath is filled because it reads that box.
        /// </summary>
        private void ins_webserwis_Load(object sender, EventArgs e)
        {
            if (helpSubiekt)
            {
                HelpProvider hlpEVATERP = new HelpProvider();

                hlpEVATERP.HelpNamespace = "help.chm";
                hlpEVATERP.SetHelpNavigator(this, HelpNavigator.Topic);
                hlpEVATERP.SetHelpKeyword(this, @"webserwis.htm");
            }

            txtHost.Text = uFTP.Host;
            txtPath.Text = uFTP.PathSetup;
            txtPwd.Text = uFTP.Pwd;
            txtPort.Text = uFTP.Port.ToString() == "0" ? "21":uFTP.Port.ToString();
            txtUser.Text = uFTP.User;
            chkPasive.Checked = uFTP.Pasive;
            href = uLicencja.Webserwis;
            txtWebSerwis.Text = uLicencja.Webserwis;
            rejSklep = uWebserwis.typWebserwisu;
            string _type = uFTP.Type;
            cbTypFTP.SelectedItem = _type == string.Empty? "FTP" : _type;
            GetWebserwisy();
            // pobranie katalogu daonwego sklepu
            GetKatalogGlownySklepu();

            // The backup and create-folder buttons are enabled only when the saved engine supports
            // web service installation.
            if (Eksport.Interface.Pomocnicze.CzyInstlacjaWebserwisu(uWebserwis.typWebserwisu))
            {
                butBackupWebserwis.Enabled = true;
                butCreateDirectoryWebserwis.Enabled = true;
            }
            else
            {
                butBackupWebserwis.Enabled = false;
                butCreateDirectoryWebserwis.Enabled = false;
            }
        }

        /// <summary>
        /// Loads this product's engine list from the license service, keeps the full list in
        /// typySklepow for the id lookup at install time, and shows only the names accepted by
        /// CzyInstlacjaWebserwisu, sorted by name. The saved engine is preselected, or a fixed
        /// default name when none was saved. On failure, the exception text is added as a list
        /// entry.
        /// </summary>
        private void GetWebserwisy()
        {
            try
            {
                cBtypsklepu.Items.Clear();
                ixraLio.objekty.licencje _licencje = new ixraLio.objekty.licencje(uLicencja);
                _licencje.Wersja = wersja_softu;
                _licencje.GetSklepy(Id_softu);
                typySklepow = _licencje.TypSklepow;
                List<string> lNames = _licencje.TypSklepow.OrderBy(x => x.Nazwa).Select(x => x.Nazwa).ToList();

                List<string> list = new List<string>();
                foreach (string _db_type in lNames)
                {
                    if (Pomocnicze.CzyInstlacjaWebserwisu(_db_type))
                        list.Add(_db_type);
                }

                cBtypsklepu.Items.AddRange(list.ToArray());
                cBtypsklepu.SelectedItem = rejSklep != string.Empty ? rejSklep : "osCommerce";
            }
            catch (Exception _ex)
            {
                cBtypsklepu.Items.Add(_ex.Message);
            }
        }

        /// <summary>
        /// Copies the FTP fields into uFTP and saves it; the engine choice is stored in both the
        /// license and the web service record only when one is selected. A port that is empty, not
        /// a number, or 0 is stored as 21. cbTypFTP must have a selection, since its SelectedItem
        /// is converted without a null check.
        /// </summary>
        private void Zapisz()
        {
            uFTP.Host = txtHost.Text;
            uFTP.PathSetup = txtPath.Text;
            uFTP.Pwd = txtPwd.Text;
            uFTP.User = txtUser.Text;
            uFTP.Pasive = chkPasive.Checked;
            uFTP.Type = cbTypFTP.SelectedItem.ToString();

            int _port = 0;
            int.TryParse(txtPort.Text.ToString(), out _port);


            uFTP.Port = _port == 0 ? 21 :_port;

            if (cBtypsklepu.SelectedItem != null)
            {
                uLicencja.TypSklepu = cBtypsklepu.SelectedItem.ToString();
                uWebserwis.typWebserwisu = cBtypsklepu.SelectedItem.ToString();
                uLicencja.Save();
                uWebserwis.Save();
            }
            uFTP.Save();
        }

        /// <summary>
        /// Shows the default port in the box before saving; Zapisz would store 21 in any case.
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            if(txtPort.Text == string.Empty)
            {
                txtPort.Text = "21";
            }
            Zapisz();
        }

        /// <summary>
        /// Saves first, so the folder dialog, which receives uFTP, works with the settings just
        /// typed, then opens it with Pokaz false. Without a selected engine, only a message is
        /// shown.
        /// </summary>
        private void butTest_Click(object sender, EventArgs e)
        {
            if (txtPort.Text == string.Empty || txtPort.Text =="0")
            {
                txtPort.Text = "21";
            }

            if (cBtypsklepu.SelectedItem != null)
            {
                Zapisz();
                ftp_katalog _ftp_katalog = new ftp_katalog(uFTP);
                _ftp_katalog.Pokaz = false;
                _ftp_katalog.ShowDialog();
            }
            else
                MessageBox.Show(this, "Proszę wybrać silnik sklepu.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Saves, opens the folder dialog with Pokaz true, and copies a chosen path into txtPath
        /// with a trailing slash, so "/public_html" becomes "/public_html/"; the new path is stored
        /// only by the next Zapisz.
        /// </summary>
        private void pBzdjecia_Click(object sender, EventArgs e)
        {
            Zapisz();
            ftp_katalog _ftp_katalog = new ftp_katalog(uFTP);
            _ftp_katalog.Pokaz = true;
            _ftp_katalog.ShowDialog();

            if (_ftp_katalog.Sciezka != string.Empty)
            {
                txtPath.Text = _ftp_katalog.Sciezka + "/";
            }

            _ftp_katalog = null;
        }

        private void butSetUp_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks that the FTP install folder and href point at the same place. It writes a small
        /// PHP script that echoes an envelope with komunikat Ok, uploads it as testInstalacji.php
        /// to the install root in non-binary mode, and requests it through SprawdzWebserwis. The
        /// remote script is deleted only after a passing check, so it stays on the server after a
        /// failed request. An upload failure returns false with the connector's error text.
        /// </summary>
        private bool SprawdzWeb()
        {
            bool _prawda = false;
            ftpconnect _ftpConnect = CreateFtpConnector(false);

            string _plikTMP = Path.GetTempFileName();
            string _cala = string.Format("<?php{0}header('Content-type: text/xml');{0}echo '<?xml version=\"1.0\" encoding=\"UTF-8\"?>';{0}echo '<koperta>';{0}echo '<komunikat>Ok</komunikat>';{0}echo '</koperta>';?>", Environment.NewLine);
            File.WriteAllText(_plikTMP, _cala);

            string _plik = "testInstalacji.php";

            if (_ftpConnect.UploadImg(_plikTMP, string.Empty, _plik))
            {
                _prawda = SprawdzWebserwis();

                if (_prawda) _ftpConnect.Delete(_plik);
            }
            else
            {
                _prawda = false;
                errMsg = _ftpConnect.Error;
            }

            _ftpConnect = null;
            return _prawda;
        }

        /// <summary>
        /// Checks that the server can reach the shop database with the stored MySQL settings. The
        /// uploaded script opens a PDO connection, sends SET Names utf8 and echoes error 0 with OK,
        /// or else the exception's code and message. Format slots {1} to {5} are user, password,
        /// schema, host and port, each escaped by PhpTekst because they sit inside single quotes;
        /// doubled braces produce the braces of the PHP try and catch. The upload result is not
        /// checked, so a missing script shows up as a failed request. The script is deleted
        /// whatever the outcome.
        /// </summary>
        private bool SprawdzBaza()
        {
            bool _prawda = false;

            ftpconnect _ftpConnect = CreateFtpConnector(false);

            ShopDataBaseSettigns curregtDatabaseSettings = LoadShopDatabaseSettings();
            string _plikTMP = Path.GetTempFileName();

            string _cala = string.Format("<?php{0}header('Content-type: text/xml');{0}echo '<?xml version=\"1.0\" encoding=\"UTF-8\"?>';{0}" +
                "echo '<koperta>';{0}$connStr = 'mysql:host={4};port={5};dbname={3}';{0}try{{\t$Conn = new PDO($connStr,'{1}','{2}');" +
                "{0}$Conn->setAttribute(PDO::MYSQL_ATTR_USE_BUFFERED_QUERY, true);{0}$sth = $Conn->prepare('SET Names \\'utf8\\'');{0}$sth->execute();{0}" +
                "echo '<error>0</error>';{0}echo '<message>OK</message>';{0}}}catch (Exception $e){{" + "{0}" +
                "echo '<error>'.$e->getCode().'</error>';{0}echo '<message>'.$e->getMessage().'</message>';" +
                "}}{0}echo '</koperta>';{0}?>", Environment.NewLine, PhpTekst(curregtDatabaseSettings.User), PhpTekst(curregtDatabaseSettings.Password), PhpTekst(curregtDatabaseSettings.Schema), PhpTekst(curregtDatabaseSettings.Host), PhpTekst(curregtDatabaseSettings.Port));

            File.WriteAllText(_plikTMP, _cala);

            string _plik = "testInstalacjiBaza.php";

            _ftpConnect.UploadImg(_plikTMP, string.Empty, _plik);

            if (SprawdzWebBaza())
            {
                _prawda = true;
            }

            _ftpConnect.Delete(_plik);
            return _prawda;
        }

        /// <summary>
        /// Runs license-supplied SQL on the shop database through one generated PHP script. In each
        /// statement "$$prefiks$$" is replaced by the table prefix and line breaks become spaces;
        /// the statement is then escaped into its own try block around $Conn-&gt;exec. A false
        /// result echoes an error element with the driver code and message from errorInfo, and an
        /// exception echoes its code and message. Since exec returns the affected row count, a
        /// statement touching zero rows is falsy as well and echoes an element whose number is
        /// empty, which odpalSQL skips.
        /// </summary>
        private bool setSQL(string[] _sqle)
        {
            bool _result = false;

            ftpconnect _ftpConnect = CreateFtpConnector(false);
            ShopDataBaseSettigns curregtDatabaseSettings = LoadShopDatabaseSettings();

            string _linie = "";

            foreach (string line in _sqle)
            {
                String tempLine = line;

                tempLine = tempLine.Replace("$$prefiks$$", curregtDatabaseSettings.Prefix);

                _linie += string.Format("try{{{0}$stmt = $Conn->exec('{1}');{0}" +
                    "if (!$stmt) {{{0}$arr = $Conn->errorInfo();{0}" +
                    "echo '<error number=\"'.$arr[1].'\" msg=\"'.$arr[2].'\" />';{0}}}" +
                    "{0}}}catch (Exception $e){{{0}echo '<error number=\"'.$e->getCode().'\" msg=\"'.$e->getMessage().'\" >';" + "{0}" +
                    "echo '<err>'.$e->getCode().'</err>';{0}" +
                    "echo '<message>'.$e->getMessage().'</message>';" +
                    "echo '</error>';}}{0}", Environment.NewLine, PhpTekst(tempLine.Replace(Environment.NewLine, " ")));
            }

            _linie = _linie ?? "";

            string _plikTMP = Path.GetTempFileName();
            // The wrapper connects with the escaped settings, clears sql_mode, inserts the
            // statements at {6}, and ends with an <error>0</error> marker inside <errors>; a
            // connection exception is reported as a numbered error element instead.
            string _cala = string.Format("<?php{0}header('Content-type: text/xml');{0}echo '<?xml version=\"1.0\" encoding=\"UTF-8\"?>';" + "{0}" +
            "echo '<koperta>';{0}echo '<errors>';{0}$connStr = 'mysql:host={4};port={5};dbname={3}';{0}try{{\t$Conn = new PDO($connStr,'{1}','{2}');{0}$Conn->setAttribute(PDO::MYSQL_ATTR_USE_BUFFERED_QUERY, true);" + "{0}" +
            "$Conn->exec('SET sql_mode=\"\"');{0}{6}{0}echo '<error>0</error>';{0}echo '<message>OK</message>';{0}" +
            "}}catch (Exception $e){{" + "{0}" + "echo '<error number=\"'.$e->getCode().'\" msg=\"'.$e->getMessage().'\" >';" + "{0}" +
            "echo '<err>'.$e->getCode().'</err>';{0}" + "echo '<message>'.$e->getMessage().'</message>';" + "echo '</error>';}}{0}" +
            "echo '</errors></koperta>';{0}?>", Environment.NewLine, PhpTekst(curregtDatabaseSettings.User), PhpTekst(curregtDatabaseSettings.Password), PhpTekst(curregtDatabaseSettings.Schema), PhpTekst(curregtDatabaseSettings.Host), PhpTekst(curregtDatabaseSettings.Port), _linie);
            File.WriteAllText(_plikTMP, _cala);

            // The runner is uploaded to the install root under this name, requested by odpalSQL,
            // and then removed both on the server and locally.
            string _plik = "sqlAction2osCommerce.php";

            _ftpConnect.UploadImg(_plikTMP, string.Empty, _plik);

            _result = odpalSQL();

            _ftpConnect.Delete(_plik);
            File.Delete(_plikTMP);

            return _result;
        }

        /// <summary>
        /// Last error text from any step, read by the completion handler; DoWork and each HTTP
        /// check clear it first.
        /// </summary>
        private string errMsg = string.Empty;
        /// <summary>
        /// Base web service URL from the license, set in Load; script names are appended to it with
        /// no separator, so the stored URL has to end with a slash for requests to reach the
        /// install folder.
        /// </summary>
        private string href = string.Empty;
        /// <summary>
        /// Engine saved in the web service record, used only to preselect the engine list.
        /// </summary>
        private string rejSklep = string.Empty;
        private string wyborSklepu = string.Empty;
        /// <summary>
        /// Engine name picked when an install starts; printed in the banner and compared with "SOTE
        /// 5" in Wgrajpliki.
        /// </summary>
        private string nazwaSklepu = string.Empty;
        private string app = string.Empty;

        /// <summary>
        /// Full engine list from the license; tSLinstaluj_Click searches it by name to find the id.
        /// </summary>
        private List<ixraLio.objekty.sklepy> typySklepow;
        /// <summary>
        /// Id of the chosen engine sent to GetWebserwis; when no name matches, it keeps its
        /// previous value, which is 0 on first use.
        /// </summary>
        private int idSklepu;

        private void butBaza_Click(object sender, EventArgs e)
        {
        }

        private static void skanujKatalog(string sciezka)
        {
            foreach (string katalog in Directory.GetDirectories(sciezka))
            {
                skanujKatalog(katalog);
            }

            foreach (string plik in Directory.GetFiles(sciezka))
            {
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread and touches none of the form's controls. The three
        /// stages run in order, each only after the previous one passed, so a failed HTTP probe
        /// leaves the database alone and a failed database probe prevents any SQL or upload. error
        /// and errMsg are reset first, so a second run does not inherit the first one's failure.
        /// </summary>
        private void bWInstall_DoWork(object sender, DoWorkEventArgs e)
        {
            error = false;
            errMsg = string.Empty;

            web = SprawdzWeb();
            if (web)
            {
                baza = SprawdzBaza();
                if (baza)
                {
                    Instaluj();
                    if (!error)
                    {
                        error = false;
                        // Logged only after a run without errors, and only when an event log
                        // helper was supplied.
                        if(evLog != null)
                            evLog.WriteEntry("Instalacja / aktualizacja webserwisu zakończona pomyślnie.", string.Empty, bralaVik.Helpers.New.EventType.Success);
                    }
                }
                else
                {
                    error = true;
                    return;
                }

            }
            else
                error = true;
        }
        
        /// <summary>
        /// Runs once DoWork returns. The failure message depends on the stage: a failed HTTP probe
        /// shows HelpWIwebError with errMsg, a failed database probe shows HelpWIwebError2, and a
        /// failure during the install itself shows errMsg alone. Afterwards, the progress bar
        /// returns to block style and the controls disabled at the start are enabled again.
        /// </summary>
        private void bWInstall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!error)
            {
                MessageBox.Show(this, helpWIkomunikat, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tSSLabel.Text = "OK";
            }
            else
            {
                if (!web)
                {
                    MessageBox.Show(this, helpWIwebError + " Opis : " + errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tSSLabel.Text = "Błąd w konfiguracji ścieżki webserwisu.";
                }
                else
                {
                    if (!baza)
                    {
                        MessageBox.Show(this, helpWIwebError2, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tSSLabel.Text = "Błąd w konfiguracji bazy danych.";
                    }
                    else
                    {
                        MessageBox.Show(this, errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tSSLabel.Text = "Błąd";
                    }
                }
            }
            tSPBar.Style = ProgressBarStyle.Blocks;



            tSLinstaluj.Enabled = true;
            tSLbaza.Enabled = true;

            butBackupWebserwis.Enabled = true;
            butCreateDirectoryWebserwis.Enabled = true;
        }

        /// <summary>
        /// Starts an install: it confirms that existing changes will be overwritten, saves the
        /// form, offers a backup, and lets a failed backup cancel the run. The engine id and name
        /// are looked up in typySklepow by the selected name, so an engine must be selected and
        /// GetWebserwisy must have run. The controls are disabled before RunWorkerAsync, so the
        /// worker cannot be started a second time while it is busy.
        /// </summary>
        private void tSLinstaluj_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Czy chcesz wykonać instalację webserwisu?"
            + "\n" + "Jeżeli webserwis został już zainstalowany i posiada dodatkowe modyfikacje, zostaną one utracone po instalacji.", "Instalacja webserwisu", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) return;

            Zapisz();

            if (MessageBox.Show(this, "Zalecamy wykonanie kopii webserwisu przed instalacją." + "\n" + "Czy chcesz teraz wykonać kopię zapasową?", "Kopia webserwisu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (BackupDownloadWebserwis()) { }
                else
                {
                    if (MessageBox.Show(this, "Kopia webserwisu nie została wykonana. Czy na pewno chcesz kontynuować instalację?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return;
                }

            }

            foreach (ixraLio.objekty.sklepy _sklep in typySklepow)
            {
                if (_sklep.Nazwa == cBtypsklepu.SelectedItem.ToString())
                {
                    idSklepu = _sklep.Id;
                    nazwaSklepu = _sklep.Nazwa;
                    break;
                }
            }

            tSLinstaluj.Enabled = false;
            tSLbaza.Enabled = false;
            butBackupWebserwis.Enabled = false;
            butCreateDirectoryWebserwis.Enabled = false;
            tSSLabel.Text = "Trwa instalacja. Proszę czekać....";
            tSPBar.Style = ProgressBarStyle.Marquee;
            bWInstall.RunWorkerAsync();
        }

        /// <summary>
        /// Opens the database form with the shared settings objects, deriving the home folder from
        /// txtPath first when it is blank. For engine names other than the two named in the
        /// condition, Prefiks is set when the lower-cased name contains one of the listed
        /// fragments; for those two names, Klucz receives the sote flag. With no engine selected,
        /// Silnik is "0" and neither flag is set.
        /// </summary>
        private void tSLbaza_Click(object sender, EventArgs e)
        {
            ins_baza baza = new ins_baza();
            baza.uMySQL = uMySQL;
            baza.uFTP = uFTP;
            baza.KatalogDomowy = KatalogDomowy;
            baza.HelpSubiekt = helpSubiekt;
            baza.Silnik = cBtypsklepu.SelectedItem != null ? cBtypsklepu.SelectedItem.ToString() : "0";

            if (string.IsNullOrWhiteSpace(baza.KatalogDomowy))
            {
                GetKatalogGlownySklepu();

                baza.KatalogDomowy = KatalogDomowy;
            }

            // jeżeli nie SOTE i nie Gekosale
            if (cBtypsklepu.SelectedItem != null)
                if (cBtypsklepu.SelectedItem.ToString() != "Sote" && cBtypsklepu.SelectedItem.ToString() != "Gekosale")
                {
                    if (cBtypsklepu.SelectedItem != null)
                        if (cBtypsklepu.SelectedItem.ToString().ToLower().Contains("kqs") || cBtypsklepu.SelectedItem.ToString().ToLower().Contains("virtuemart") || cBtypsklepu.SelectedItem.ToString().ToLower().Contains("magento") || cBtypsklepu.SelectedItem.ToString().ToLower().Contains("prestashop") || cBtypsklepu.SelectedItem.ToString().ToLower().Contains("opencart") || cBtypsklepu.SelectedItem.ToString().ToLower().Contains("hikashop"))
                            baza.Prefiks = true;
                }
                else
                    baza.Klucz = sote;

            baza.ShowDialog();
        }

        /// <summary>
        /// Sets KatalogDomowy from txtPath by removing every "/webserwis/", falling back to "/":
        /// "/public_html/webserwis/" gives "/public_html", and "/webserwis/" gives "/". A blank
        /// txtPath leaves KatalogDomowy unchanged.
        /// </summary>
        private void GetKatalogGlownySklepu()
        {
            if (!string.IsNullOrWhiteSpace(txtPath.Text))
            {
                string url = uLicencja.Webserwis;
                string subFolderName = string.Empty;

                int lastSlashIndex = url.LastIndexOf('/');
                if (lastSlashIndex != -1)
                {
                    // Pobranie ciągu znaków po ostatnim ukośniku
                    string lastPart = url.Substring(lastSlashIndex + 1);

                    // Sprawdzenie, czy lastPart jest pustym ciągiem
                    if (string.IsNullOrEmpty(lastPart))
                    {
                        // Jeśli jest pusty, znajdujemy przedostatni ukośnik i bierzemy część między nim a ostatnim ukośnikiem
                        int secondLastSlashIndex = url.LastIndexOf('/', lastSlashIndex - 1);
                        if (secondLastSlashIndex != -1)
                        {
                            subFolderName = url.Substring(secondLastSlashIndex + 1, lastSlashIndex - secondLastSlashIndex - 1);
                        }
                    }
                    else
                    {
                        subFolderName = lastPart;
                    }
                }

                string _text = txtPath.Text.Replace("/webserwis/", string.Empty);
                KatalogDomowy = string.IsNullOrEmpty(_text) ? "/" : _text;
            }
        }

        /// <summary>
        /// Builds a connector from uFTP; package uploads pass true, and the generated probe and SQL
        /// scripts pass false.
        /// </summary>
        private ftpconnect CreateFtpConnector(bool useBinary)
        {
            ftpconnect _ftp = new ftpconnect();
            _ftp.UseBinary = useBinary;

            LoadFtpConnectionDataFromDataBase(_ftp);
            return _ftp;
        }

        /// <summary>
        /// Copies uFTP into the connector: uploads land under PathSetup, a port of 0 becomes 21,
        /// and the type string selects SFTP, FTPS, or plain FTP for anything else, empty included.
        /// </summary>
        private void LoadFtpConnectionDataFromDataBase(ftpconnect ftp)
        {
            ftp.Host = uFTP.Host;
            ftp.Password = uFTP.Pwd;
            ftp.User = uFTP.User;

            ftp.Katalog_img = uFTP.PathSetup;

            ftp.UsePasive = uFTP.Pasive;
            ftp.Port = uFTP.Port == 0 ? 21 : uFTP.Port;

            switch (uFTP.Type)
            {
                case "SFTP":
                    ftp.UseSFTP = true;
                    ftp.UseSSL = false;
                    break;
                case "FTPS":
                    ftp.UseSFTP = false;
                    ftp.UseSSL = true;
                    break;
                default:
                    ftp.UseSFTP = false;
                    ftp.UseSSL = false;
                    break;
            }
        }

        /// <summary>
        /// Snapshot of uMySQL with the port as text, the form needed when the values are formatted
        /// into PHP.
        /// </summary>
        private ShopDataBaseSettigns LoadShopDatabaseSettings()
        {
            ShopDataBaseSettigns curregtDatabaseSettings = new ShopDataBaseSettigns()
            {
                Host = uMySQL.Host,
                Port = uMySQL.Port.ToString(),
                Schema = uMySQL.Schema,
                User = uMySQL.User,
                Password = uMySQL.Pwd,
                Prefix = uMySQL.Prefix,
            };
            return curregtDatabaseSettings;
        }

        /// <summary>
        /// String-only holder for the database settings formatted into the generated scripts;
        /// private to this form.
        /// </summary>
        private class ShopDataBaseSettigns
        {
            public String Host { get; set; }
            public String Port { get; set; }
            public String Schema { get; set; }
            public String User { get; set; }
            public String Password { get; set; }
            public String Prefix { get; set; }
        }

        private void ins_webserwis_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Checks each required FTP setting separately, so every missing one gets its own message,
        /// and asks for confirmation only when all of them are present.
        /// </summary>
        private void butBackupWebserwis_Click(object sender, EventArgs e)
        {
            bool _czyWykonacKopie = true;

            if(string.IsNullOrWhiteSpace(uFTP.Host) || string.IsNullOrWhiteSpace(uFTP.Port.ToString()))
            {
                _czyWykonacKopie = false;
                RadMessageBox.Show("Proszę ustawić pole \"Host\" oraz \"Port\" serwera FTP", "Błąd", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            if (string.IsNullOrWhiteSpace(uFTP.User))
            {
                _czyWykonacKopie = false;
                RadMessageBox.Show("Proszę ustawić pole \"Użytkownik\" serwera FTP", "Błąd", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            if (string.IsNullOrWhiteSpace(uFTP.Pwd))
            {
                _czyWykonacKopie = false;
                RadMessageBox.Show("Proszę ustawić pole \"Hasło\" serwera FTP", "Błąd", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            if (string.IsNullOrWhiteSpace(uFTP.PathSetup))
            {
                _czyWykonacKopie = false;
                RadMessageBox.Show("Proszę ustawić \"Katalog instalacji webserwisu\" serwera FTP z którego mamy wykonać kopię", "Błąd", MessageBoxButtons.OK, RadMessageIcon.Error);
            }

            if (_czyWykonacKopie)
                if (MessageBox.Show(this, "Czy chcesz wykonać kopię webserwisu z serwera FTP do folderu publicznego?", "Kopia webserwisu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    if (BackupDownloadWebserwis()) { } 
                    else
                    {
                        if (MessageBox.Show(this, "Kopia webserwisu nie została wykonana. Czy na pewno chcesz kontynuować instalację?", "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
                    }
        }

        /// <summary>
        /// Downloads the remote web service folder with Chilkat Ftp2 into a new folder under the
        /// public documents folder, named from NazwaUstawienia and the current time in yyyy-MM-dd
        /// HH-mm-ss form. Connection data comes from uFTP, so unsaved edits are not used. The user
        /// confirms the detected folder, picks another, or cancels. Returns true only when
        /// DownloadTree succeeds; every failure, exceptions included, shows a message and returns
        /// false.
        /// </summary>
        private bool BackupDownloadWebserwis()
        {
            string _rootKatalogDokumenty = @"C:\Users\Public\Documents\";
            string _katalogKopi = string.Format(@"{1}{2} - Kopia katalogu webserwis - {0}", DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"), _rootKatalogDokumenty, NazwaUstawienia);

            try
            {
                Ftp2 _ftp = new Ftp2();
                _ftp.Hostname = uFTP.Host;
                _ftp.Password = uFTP.Pwd;
                _ftp.Username = uFTP.User;
                _ftp.Passive = uFTP.Pasive;
                _ftp.Port = uFTP.Port == 0? 21 : uFTP.Port;
                // AuthTls is switched on only for the "FTPS" type; all other types connect without
                // it.
                _ftp.AuthTls = uFTP.Type == "FTPS";
                // Both timeouts are 20 seconds.
                _ftp.ConnectTimeout = 20;
                _ftp.ReadTimeout = 20;

                bool _connOk = _ftp.Connect();
                // A failed connect is retried once, after a two-second pause.
                if (!_connOk) { Thread.Sleep(2000); _connOk = _ftp.Connect(); }

                if (_connOk == true)
                {
                    string _katalogWebserwisu = WykryjKatalogWebserwisu(_ftp, uFTP.PathSetup);

                    // The text names the folder that will be copied; Yes, No and Cancel mean copy
                    // it, choose one by hand, or give up.
                    string _komunikat = _katalogWebserwisu != null
                        ? $"Wykryto katalog webserwisu:\n{_katalogWebserwisu}\n\n[Tak] - wykonaj kopię\n[Nie] - wskaż katalog ręcznie\n[Anuluj] - rezygnuj z kopii"
                        : $"Nie wykryto automatycznie katalogu webserwisu.\nSprawdzono: {uFTP.PathSetup}\n\n[Tak] - wykonaj kopię z powyższego katalogu\n[Nie] - wskaż katalog ręcznie\n[Anuluj] - rezygnuj z kopii";

                    DialogResult _wybor = MessageBox.Show(this, _komunikat, "Potwierdzenie kopii", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (_wybor == DialogResult.Cancel)
                        return false;

                    // Without a detected folder, Yes copies the configured PathSetup.
                    string _sciezkaKopii = _katalogWebserwisu ?? uFTP.PathSetup;

                    if (_wybor == DialogResult.No)
                    {
                        ftp_katalog _okno = new ftp_katalog(uFTP);
                        _okno.Pokaz = true;
                        _okno.ShowDialog();

                        // Closing the dialog without a path ends the backup and returns false.
                        if (string.IsNullOrWhiteSpace(_okno.Sciezka))
                            return false;

                        _sciezkaKopii = _okno.Sciezka;
                        MessageBox.Show(this, $"Wybrano katalog:\n{_sciezkaKopii}\n\nPrzystępujemy do próby wykonania kopii webserwisu.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (!Directory.Exists(_katalogKopi))
                        Directory.CreateDirectory(_katalogKopi);

                    // DownloadTree copies the current remote folder, so the session has to be
                    // moved there first.
                    _ftp.ChangeRemoteDir(_sciezkaKopii);

                    if (_ftp.DownloadTree(_katalogKopi))
                    {
                        DialogResult _openDir = MessageBox.Show(this, $"Kopia webserwisu wykonała się prawidłowo.\n\nKatalog kopii:\n{_katalogKopi}\n\nCzy chcesz otworzyć katalog kopii?", "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Explorer opens the copy folder only on Yes; No repeats the success
                        // message instead.
                        if (_openDir == DialogResult.Yes)
                            Process.Start("explorer.exe", _katalogKopi);
                        else
                            MessageBox.Show(this, $"Kopia webserwisu wykonała się prawidłowo.\n\nKatalog kopii:\n{_katalogKopi}", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return true;
                    }

                    MessageBox.Show(this, $"Błąd podczas pobierania plików z katalogu webserwisu. Opis: {_ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                MessageBox.Show(this, $"Kopia webserwisu nie została wykonana. Błąd połączenia FTP. Opis: {_ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception _ex)
            {
                MessageBox.Show(this, $"Błąd podczas wykonywania kopii webserwisu. Opis: {_ex.Message}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns basePath when it carries the web service signature; otherwise it lists basePath
        /// and tests basePath/name/ for each entry reported as a folder, returning the first that
        /// passes. With "/public_html" and a folder ws, the candidate is "/public_html/ws/". Only
        /// one level below basePath is searched, and null means nothing matched or basePath could
        /// not be entered.
        /// </summary>
        private string WykryjKatalogWebserwisu(Ftp2 ftp, string basePath)
        {
            if (MaSymatureWebserwisu(ftp, basePath))
                return basePath;

            if (!ftp.ChangeRemoteDir(basePath))
                return null;

            int count = ftp.GetDirCount();
            for (int i = 0; i < count; i++)
            {
                if (ftp.GetIsDirectory(i))
                {
                    string name = ftp.GetFilename(i);
                    string subPath = basePath.TrimEnd('/') + "/" + name + "/";
                    if (MaSymatureWebserwisu(ftp, subPath))
                        return subPath;
                }
            }
            return null;
        }

        /// <summary>
        /// Enters path, which leaves the session's remote folder changed, and returns true only
        /// when the listing has the files index.php and db.php and the folders source and pliki,
        /// with names compared regardless of case.
        /// </summary>
        private bool MaSymatureWebserwisu(Ftp2 ftp, string path)
        {
            if (!ftp.ChangeRemoteDir(path))
                return false;

            bool hasIndex = false;
            bool hasDb    = false;
            bool hasSource  = false;
            bool hasPliki   = false;

            int count = ftp.GetDirCount();
            for (int i = 0; i < count; i++)
            {
                string name = ftp.GetFilename(i);
                bool isDir  = ftp.GetIsDirectory(i);

                if (!isDir && name.Equals("index.php", StringComparison.OrdinalIgnoreCase)) hasIndex  = true;
                if (!isDir && name.Equals("db.php",    StringComparison.OrdinalIgnoreCase)) hasDb     = true;
                if ( isDir && name.Equals("source",    StringComparison.OrdinalIgnoreCase)) hasSource   = true;
                if ( isDir && name.Equals("pliki",     StringComparison.OrdinalIgnoreCase)) hasPliki    = true;
            }

            return hasIndex && hasDb && hasSource && hasPliki;
        }

        /// <summary>
        /// Lets the user pick a parent folder and creates the web service folder below it, named
        /// after the last non-empty path segment of the license URL. The path is written to
        /// txtPath, KatalogDomowy and uFTP.Path and saved before connecting. Creation needs the
        /// plain FTP or FTPS type: for "SFTP", _useBinary stays false, and after connecting nothing
        /// is created or reported. Exceptions, such as no FTP type being selected, end in a single
        /// error message.
        /// </summary>
        private void butCreateDirectoryWebserwis_Click(object sender, EventArgs e)
        {
            try
            {
                bool _useBinary = false;
                string _type = string.Empty;

                // An empty entry counts as FTP; "SFTP" is the only type that turns _useBinary off.
                _type = cbTypFTP.SelectedItem.ToString() == string.Empty ? "FTP" : cbTypFTP.SelectedItem.ToString();

                switch (_type)
                {
                    case "SFTP":
                        _useBinary = false;
                        break;
                    case "FTPS":
                    case "FTP":
                        _useBinary = true;
                        break;
                    default:
                        _useBinary = true;
                        break;
                }

                ftp_katalog _ftp_katalog = new ftp_katalog(uFTP);
                _ftp_katalog.Pokaz = false;
                _ftp_katalog.StworzKatalogWebserwis = true;
                _ftp_katalog.ShowDialog();

                bool czyTworzycKatalogWebserwis = _ftp_katalog.CzyTworzycKatalogWebserwis;
                
                string katalogWebserwisu = string.Empty;
                katalogWebserwisu = _ftp_katalog.SciezkaWebserwisu;

                // Both a chosen folder and the dialog's confirmation are required.
                if (!string.IsNullOrWhiteSpace(katalogWebserwisu) & czyTworzycKatalogWebserwis)
                {
                    string url = uLicencja.Webserwis;
                    string subFolderName = string.Empty;

                    int lastSlashIndex = url.LastIndexOf('/');
                    if (lastSlashIndex != -1)
                    {
                        // Pobranie ciągu znaków po ostatnim ukośniku
                        string lastPart = url.Substring(lastSlashIndex + 1);

                        // Sprawdzenie, czy lastPart jest pustym ciągiem
                        if (!string.IsNullOrEmpty(lastPart))
                        {
                            // Jeśli nie jest pusty, to jest to podfolder
                            subFolderName = lastPart;
                        }
                        else
                        {
                            // Jeśli jest pusty, znajdujemy przedostatni ukośnik i bierzemy część między nim a ostatnim ukośnikiem
                            int secondLastSlashIndex = url.LastIndexOf('/', lastSlashIndex - 1);
                            if (secondLastSlashIndex != -1)
                            {
                                subFolderName = url.Substring(secondLastSlashIndex + 1, lastSlashIndex - secondLastSlashIndex - 1);
                            }
                        }
                    }

                    // Formatowanie katalogu webserwisu
                    katalogWebserwisu = $"{katalogWebserwisu.TrimEnd('/')}/{subFolderName.Trim('/')}/".Replace("//", "/");

                    // Uzupełnienie kontrolki txtPath oraz ustawienie FTP
                    txtPath.Text = katalogWebserwisu;
                    // txtPath now holds the joined path, with any "//" collapsed: a chosen
                    // "/public_html/" and the segment "ws" give "/public_html/ws/".
                    string _text = txtPath.Text.Replace("/webserwis/", string.Empty);

                    // Pobranie katalogu dolnego / głównego sklepu
                    KatalogDomowy = string.IsNullOrEmpty(_text) ? "/" : _text;
                    uFTP.Path = txtPath.Text;
                    uFTP.Save();

                    Ftp2 _ftp = new Ftp2();
                    _ftp.Hostname = uFTP.Host;
                    _ftp.Password = uFTP.Pwd;
                    _ftp.Username = uFTP.User;
                    _ftp.Passive = uFTP.Pasive;
                    _ftp.Port = uFTP.Port == 0 ? 21 : uFTP.Port;
                    _ftp.AuthTls = uFTP.Type == "FTPS";
                    _ftp.ConnectTimeout = 20;
                    _ftp.ReadTimeout = 20;

                    if (_ftp.Connect())
                    {
                        // The creation block runs only for the FTP and FTPS types.
                        if (_useBinary)
                        {
                            // 1. Parent and Current path
                            string katalogNadrzedny = katalogWebserwisu.TrimEnd('/');
                            // Splits the target into parent and leaf: "/public_html/ws/" gives
                            // parent "/public_html" and leaf "ws", while "/ws/" has its only slash
                            // at index 0 and falls back to parent "/".
                            int posledniKontynuujSlash = katalogNadrzedny.LastIndexOf('/');
                            if (posledniKontynuujSlash > 0)
                            {
                                katalogNadrzedny = katalogNadrzedny.Substring(0, posledniKontynuujSlash);
                            }
                            else
                            {
                                katalogNadrzedny = "/";
                            }

                            string katalogDoUtworzenia = katalogWebserwisu.TrimEnd('/');
                            katalogDoUtworzenia = katalogDoUtworzenia.Substring(katalogDoUtworzenia.LastIndexOf('/') + 1);

                            // 2. Check and create directory
                            if (_ftp.ChangeRemoteDir(katalogNadrzedny))
                            {
                                // Entering the leaf serves as the existence test; the folder is
                                // created only when that fails.
                                if (!_ftp.ChangeRemoteDir(katalogDoUtworzenia))
                                {
                                    if (_ftp.CreateRemoteDir(katalogDoUtworzenia))
                                        MessageBox.Show(this, $"Katalog {katalogWebserwisu} został utworzony na serwerze FTP.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                        MessageBox.Show(this, $"Błąd podczas tworzenia katalogu {katalogWebserwisu} na serwerze FTP. Opis: {_ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                    MessageBox.Show(this, $"Katalog {katalogWebserwisu} już istnieje na serwerze FTP.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                                MessageBox.Show(this, $"Nie mozna przejsc do katalogu {katalogNadrzedny} na FTP. Opis: {_ftp.LastErrorText}", "Blad", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                        MessageBox.Show(this, $"Błąd podczas połączenia do serwera FTP. Opis: {_ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show(this, "Nie wybrano katalogu webserwisu do utworzenia na serwerze FTP. Wybierz katalog główny w którym mamy założyć katalog", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception _ex)
            {
                MessageBox.Show(this, $"Błąd podczas tworzenia katalogu webserwis. Opis: {_ex.Message}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Compares the shop's own database settings with those in the web service's db.php and
        /// offers to rewrite db.php. The connection is built from the form's text boxes instead of
        /// uFTP, so unsaved edits are used, and a non-numeric port makes int.Parse throw into the
        /// outer catch. Nothing beyond connecting happens unless the user agrees to pick the shop
        /// root; if the dialog then returns no folder, KatalogDomowy is used as the root.
        /// </summary>
        private void butCheckWebserwisDbConnection_Click(object sender, EventArgs e)
        {

            try
            {
                string _type = string.Empty;

                _type = cbTypFTP.SelectedItem.ToString() == string.Empty ? "FTP" : cbTypFTP.SelectedItem.ToString();
                // The configuration file location for each engine comes from the database form's
                // helper and is appended directly to the shop root.
                string configFile = ins_baza.GetConfigFilePath(cBtypsklepu.SelectedItem != null ? cBtypsklepu.SelectedItem.ToString() : "0");

                Ftp2 ftp = new Ftp2();
                ftp.Hostname = txtHost.Text;
                ftp.Password = txtPwd.Text;
                ftp.Username = txtUser.Text;
                ftp.Passive = chkPasive.Checked;
                ftp.Port = int.Parse(txtPort.Text) == 0 ? 21 : int.Parse(txtPort.Text);
                ftp.AuthTls = _type == "FTPS";
                ftp.ConnectTimeout = 20;
                ftp.ReadTimeout = 20;

                if (ftp.Connect())
                {
                    if (MessageBox.Show(this, "Czy chcesz wskazać katalog główny sklepu?", "Wybór katalogu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string selectedDirectory = string.Empty;
                        using (var ftpBrowser = new ins_webserwis_SprawdzDB(ftp))
                        {
                            if (ftpBrowser.ShowDialog(this) == DialogResult.OK)
                            {
                                selectedDirectory = ftpBrowser.SelectedDirectory;
                                MessageBox.Show(this, $"Wybrano katalog sklepu:\n{selectedDirectory}", "Sukces", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        string tempFile = Path.GetTempFileName();
                        string pathToPerform = string.IsNullOrEmpty(selectedDirectory) ? KatalogDomowy : selectedDirectory;
                        ftp.ChangeRemoteDir(KatalogDomowy);
                        bool success = ftp.GetFile(pathToPerform + configFile, tempFile);

                        if (success)
                        {
                            string conf = File.ReadAllText(tempFile);

                            string type = cBtypsklepu.SelectedItem != null ? cBtypsklepu.SelectedItem.ToString() : "0";
                            var sklepDb = new DatabaseConfig();
                            // Three engine names share the key-value parser and one uses the
                            // define-based parser. Any other engine leaves an empty configuration
                            // with port 3306, which ends in the "could not read" branch below once
                            // db.php has been read.
                            switch (type)
                            {
                                case "PrestaShop 9.x":
                                    sklepDb = GetPrestaConfig(conf);
                                    break;
                                case "PrestaShop 8.x":
                                    sklepDb = GetPrestaConfig(conf);
                                    break;
                                case "PrestaShop 1.6":
                                    sklepDb = GetPrestaConfig(conf);
                                    break;
                                case "shopGold":
                                    sklepDb = GetShopGoldConfig(conf);
                                    break;
                            }

                            // Procedura pobrania pliku sklepu śp db.php
                            string url = uLicencja.Webserwis;
                            string subFolderName = string.Empty;

                            int lastSlashIndex = url.LastIndexOf('/');
                            if (lastSlashIndex != -1)
                            {
                                // Pobranie ciągu znaków po ostatnim ukośniku
                                string lastPart = url.Substring(lastSlashIndex + 1);

                                // Sprawdzenie, czy lastPart jest pustym ciągiem
                                if (!string.IsNullOrEmpty(lastPart))
                                {
                                    // Jeśli nie jest pusty, to jest to podfolder
                                    subFolderName = lastPart;
                                }
                                else
                                {
                                    // Jeśli jest pusty, znajdujemy przedostatni ukośnik i bierzemy część między nim a ostatnim ukośnikiem
                                    int secondLastSlashIndex = url.LastIndexOf('/', lastSlashIndex - 1);
                                    if (secondLastSlashIndex != -1)
                                    {
                                        subFolderName = url.Substring(secondLastSlashIndex + 1, lastSlashIndex - secondLastSlashIndex - 1);
                                    }
                                }


                                // Sprawdzenie, czy nazwa podfolderu zaczyna się i kończy na ukośnik
                                if (!subFolderName.StartsWith("/"))
                                {
                                    subFolderName = "/" + subFolderName;
                                }

                                if (!subFolderName.EndsWith("/"))
                                {
                                    subFolderName += "/";
                                }
                            }

                            // db.php konfiguracja dbconf
                            string tempFileDb = Path.GetTempFileName();

                            ftp.Connect(); // Reframe the new connection stream
                            bool successDb = ftp.GetFile(pathToPerform + subFolderName + "db.php", tempFileDb);

                            if (successDb)
                            {
                                // Odczyt konfiguracji
                                string confDB = File.ReadAllText(tempFileDb);
                                var webserwisDb = OdczytajWebserwis(confDB);

                                // Porównywanie danych
                                if (sklepDb.Host == webserwisDb.Host &&
                                    sklepDb.Port.ToString() == webserwisDb.Port.ToString() &&
                                    sklepDb.User == webserwisDb.User &&
                                    sklepDb.Password == webserwisDb.Password &&
                                    sklepDb.Database == webserwisDb.Database)
                                {
                                    MessageBox.Show(this, "Połączenie do bazy danych webserwisu jest poprawne i zgadza się z danymi sklepu.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (string.IsNullOrWhiteSpace(sklepDb.Host) || string.IsNullOrWhiteSpace(sklepDb.User) || string.IsNullOrWhiteSpace(sklepDb.Database))
                                {
                                    MessageBox.Show(this, "Nie udało się odczytać danych bazy danych z konfiguracji sklepu.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // The original db.php is first uploaded as db.php.bak,
                                    // replacing any older copy, and the rewrite is abandoned if
                                    // that upload fails.
                                    if (MessageBox.Show(this, "Połączenie do bazy danych w pliku db.php jest nieprawidłowe w oparciu o dane ze sklepu i webserwisu. Czy spróbować dostować obecne dane sklepu do danych bazy danych webserwisu?", "Informacja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Backup pliku
                                        string tempFilePath = Path.GetTempFileName();
                                        File.WriteAllText(tempFilePath, confDB); // zapisujemy oryginalną zawartość

                                        // Usuwamy poprzednią kopię zapasową jeśli istnieje i wgrywamy właściwą
                                        ftp.DeleteRemoteFile(pathToPerform + subFolderName + "db.php.bak");
                                        bool boolFileDB =  ftp.PutFile(tempFilePath, pathToPerform + subFolderName + "db.php.bak");
                                        File.Delete(tempFilePath);

                                        if (!boolFileDB) {
                                            MessageBox.Show(this, $"Nie udało się utworzyć kopii zapasowej db.php.bak\n{ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }

                                        // Podmiana danych w pliku
                                        string newConf = confDB;
                                        // Each property is rewritten in place; the prefix is
                                        // rewritten only when the shop defines one, so an empty
                                        // shop prefix leaves the web service prefix as it was.
                                        newConf = ReplacePhpProperty(newConf, "user", sklepDb.User);
                                        newConf = ReplacePhpProperty(newConf, "haslo", sklepDb.Password);
                                        newConf = ReplacePhpProperty(newConf, "schema", sklepDb.Database);
                                        newConf = ReplacePhpProperty(newConf, "host", sklepDb.Host);
                                        newConf = ReplacePhpProperty(newConf, "port", sklepDb.Port.ToString());
                                        if (!string.IsNullOrWhiteSpace(sklepDb.Prefix))
                                            newConf = ReplacePhpProperty(newConf, "prefiks", sklepDb.Prefix);

                                        string confFile = Path.GetTempFileName();
                                        File.WriteAllText(confFile, newConf);

                                        ftp.Connect(); // Reframe the new connection stream
                                        // Zapis nowego pliku nadpisując stary
                                        bool boolPutFileDB = ftp.PutFile(confFile, pathToPerform + subFolderName + "db.php");
                                        File.Delete(confFile);

                                        if (boolPutFileDB)
                                        {
                                            MessageBox.Show(this, "Plik db.php został zaktualizowany.\nKopia zapasowa: db.php.bak", "Sukces", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else
                                        {
                                            MessageBox.Show(this, $"Błąd podczas zapisu db.php\n{ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                File.Delete(tempFileDb);
                            }
                            else
                            {
                                MessageBox.Show(this, $"Błąd podczas pobierania pliku konfiguracyjnego webserwisu. Opis: {ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }
                        }
                        else
                        {
                            MessageBox.Show(this, $"Nie udało się pobrać pliku konfiguracyjnego sklepu z FTP.\nŚcieżka: {pathToPerform + configFile}\nOpis: {ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        File.Delete(tempFile);
                    }
                }
                else
                {
                    MessageBox.Show(this, $"Błąd podczas połączenia do serwera FTP. Opis: {ftp.LastErrorText}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
            catch (Exception _ex)
            {
                MessageBox.Show(this, $"Błąd podczas sprawdzania połączenia do bazy danych webserwisu. Opis: {_ex.Message}", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps the key-value pairs found by ins_baza.ExtractConfigValues to a DatabaseConfig;
        /// missing keys give null, and a missing or non-numeric port gives 3306.
        /// </summary>
        private DatabaseConfig GetPrestaConfig(string configContent)
        {
            Dictionary<string, string> config = ins_baza.ExtractConfigValues(configContent);

            return new DatabaseConfig()
            {
                Host = config.TryGetValue("database_host", out var host) ? host : null,
                Port = config.TryGetValue("database_port", out var port) && int.TryParse(port, out int portValue) ? portValue : 3306,
                User = config.TryGetValue("database_user", out var user) ? user : null,
                Password = config.TryGetValue("database_password", out var password) ? password : null,
                Database = config.TryGetValue("database_name", out var name) ? name : null,
                Prefix = config.TryGetValue("database_prefix", out var prefix) ? prefix : null
            };
        }

        /// <summary>
        /// Reads define() constants; this format yields no prefix, and the port falls back to 3306
        /// when it is absent or not a number.
        /// </summary>
        private DatabaseConfig GetShopGoldConfig(string configContent)
        {
            return new DatabaseConfig()
            {
                Host = ins_baza.ExtractPhpDefine(configContent, "DB_SERVER"),
                Port = int.TryParse(ins_baza.ExtractPhpDefine(configContent, "DB_PORT"), out int port) ? port : 3306,
                User = ins_baza.ExtractPhpDefine(configContent, "DB_SERVER_USERNAME"),
                Password = ins_baza.ExtractPhpDefine(configContent, "DB_SERVER_PASSWORD"),
                Database = ins_baza.ExtractPhpDefine(configContent, "DB_DATABASE")
            };
        }

        /// <summary>
        /// Database settings in one shape for both sides of the comparison; Port starts at 3306
        /// when a parser does not set it.
        /// </summary>
        public class DatabaseConfig
        {
            public string Host { get; set; }
            public int Port { get; set; } = 3306;
            public string User { get; set; }
            public string Password { get; set; }
            public string Database { get; set; }
            public string Prefix { get; set; }

            /// <summary>
            /// Requires host, user, database and password to be non-blank; the port is not checked.
            /// </summary>
            public bool IsValid => !string.IsNullOrWhiteSpace(Host) &&
                                   !string.IsNullOrWhiteSpace(User) &&
                                   !string.IsNullOrWhiteSpace(Database) &&
                                   !string.IsNullOrWhiteSpace(Password);
        }

        /// <summary>
        /// Parses the db.php assignments $user, $haslo, $schema, $host and $prefiks; absent ones
        /// become empty strings rather than null, and the port defaults to 3306.
        /// </summary>
        public DatabaseConfig OdczytajWebserwis(string content)
        {
            return new DatabaseConfig()
            {
                User = ExtractPhpProperty(content, "user"),
                Password = ExtractPhpProperty(content, "haslo"),
                Database = ExtractPhpProperty(content, "schema"),
                Host = ExtractPhpProperty(content, "host"),
                Prefix = ExtractPhpProperty(content, "prefiks"),
                Port = int.TryParse(ExtractPhpProperty(content, "port"), out int port) ? port : 3306
            };
        }

        /// <summary>
        /// Returns the first quoted value assigned to $name, matched regardless of case: "$host =
        /// 'localhost';" yields localhost, while $hostname, or a value containing a quote, does not
        /// match. No match gives an empty string.
        /// </summary>
        private static string ExtractPhpProperty(string content, string name)
        {
            var match = System.Text.RegularExpressions.Regex.Match(
                content,
                @"\$" + name + @"\s*=\s*['""]([^'""]*)['""]\s*;",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase
            );
            return match.Success ? match.Groups[1].Value : string.Empty;
        }

        /// <summary>
        /// Rewrites each quoted assignment to $name, in either quote style and with any spacing,
        /// into the form $name='newValue';, so "$haslo = "old";" becomes "$haslo='new';".
        /// </summary>
        private static string ReplacePhpProperty(string content, string name, string newValue)
        {
            string pattern = @"\$(" + name + @"|[0-9][a-zA-Z0-9_]*)\s*=\s*['""][^'""]*['""]\s*;";
            // The leading $ before {name} is literal text in the interpolated string, which gives
            // "$user='...';" for the user property.
            string replacement = $"${name}='{newValue}';";

            return System.Text.RegularExpressions.Regex.Replace(
                content,
                pattern,
                replacement,
                System.Text.RegularExpressions.RegexOptions.IgnoreCase
            );
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: creates the controls, wires the Click handlers of the buttons and
        /// toolbar labels, hooks DoWork and RunWorkerCompleted of bWInstall to the install
        /// pipeline, and sets defaults such as port "21", install folder "www" and the FTP type
        /// choices FTP, FTPS and SFTP.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ins_webserwis));
            this.gbFTP = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbTypFTP = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.pBzdjecia = new System.Windows.Forms.PictureBox();
            this.chkPasive = new System.Windows.Forms.CheckBox();
            this.butTest = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lbHost = new System.Windows.Forms.Label();
            this.butZapisz = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtWebSerwis = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cBtypsklepu = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bWInstall = new System.ComponentModel.BackgroundWorker();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSLinstaluj = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tSLbaza = new System.Windows.Forms.ToolStripLabel();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.butBackupWebserwis = new System.Windows.Forms.Button();
            this.butCreateDirectoryWebserwis = new System.Windows.Forms.Button();
            this.butCheckWebserwisDbConnection = new System.Windows.Forms.Button();
            this.gbFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBzdjecia)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFTP
            // 
            this.gbFTP.Controls.Add(this.label7);
            this.gbFTP.Controls.Add(this.cbTypFTP);
            this.gbFTP.Controls.Add(this.label6);
            this.gbFTP.Controls.Add(this.txtPort);
            this.gbFTP.Controls.Add(this.pBzdjecia);
            this.gbFTP.Controls.Add(this.chkPasive);
            this.gbFTP.Controls.Add(this.butTest);
            this.gbFTP.Controls.Add(this.txtPath);
            this.gbFTP.Controls.Add(this.label3);
            this.gbFTP.Controls.Add(this.txtPwd);
            this.gbFTP.Controls.Add(this.label2);
            this.gbFTP.Controls.Add(this.txtUser);
            this.gbFTP.Controls.Add(this.label1);
            this.gbFTP.Controls.Add(this.txtHost);
            this.gbFTP.Controls.Add(this.lbHost);
            this.gbFTP.Controls.Add(this.butZapisz);
            this.gbFTP.Location = new System.Drawing.Point(56, 203);
            this.gbFTP.Name = "gbFTP";
            this.gbFTP.Size = new System.Drawing.Size(516, 271);
            this.gbFTP.TabIndex = 1;
            this.gbFTP.TabStop = false;
            this.gbFTP.Text = "Połączenie FTP / FTPs / SFTP";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Typ połączenia";
            // 
            // cbTypFTP
            // 
            this.cbTypFTP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypFTP.FormattingEnabled = true;
            this.cbTypFTP.Items.AddRange(new object[] {
            "FTP",
            "FTPS",
            "SFTP"});
            this.cbTypFTP.Location = new System.Drawing.Point(211, 31);
            this.cbTypFTP.Name = "cbTypFTP";
            this.cbTypFTP.Size = new System.Drawing.Size(202, 21);
            this.cbTypFTP.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(405, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(436, 60);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(35, 20);
            this.txtPort.TabIndex = 2;
            this.txtPort.Text = "21";
            // 
            // pBzdjecia
            // 
            this.pBzdjecia.Image = ((System.Drawing.Image)(resources.GetObject("pBzdjecia.Image")));
            this.pBzdjecia.Location = new System.Drawing.Point(423, 138);
            this.pBzdjecia.Name = "pBzdjecia";
            this.pBzdjecia.Size = new System.Drawing.Size(16, 16);
            this.pBzdjecia.TabIndex = 12;
            this.pBzdjecia.TabStop = false;
            this.pBzdjecia.Click += new System.EventHandler(this.pBzdjecia_Click);
            // 
            // chkPasive
            // 
            this.chkPasive.AutoSize = true;
            this.chkPasive.Location = new System.Drawing.Point(189, 158);
            this.chkPasive.Name = "chkPasive";
            this.chkPasive.Size = new System.Drawing.Size(138, 17);
            this.chkPasive.TabIndex = 7;
            this.chkPasive.Text = "użyj trybu pasywnego";
            this.chkPasive.UseVisualStyleBackColor = true;
            // 
            // butTest
            // 
            this.butTest.Image = ((System.Drawing.Image)(resources.GetObject("butTest.Image")));
            this.butTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butTest.Location = new System.Drawing.Point(300, 219);
            this.butTest.Name = "butTest";
            this.butTest.Size = new System.Drawing.Size(110, 28);
            this.butTest.TabIndex = 9;
            this.butTest.Text = "Test FTP";
            this.butTest.UseVisualStyleBackColor = true;
            this.butTest.Click += new System.EventHandler(this.butTest_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(211, 134);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(202, 20);
            this.txtPath.TabIndex = 5;
            this.txtPath.Text = "www";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Katalog instalacji webserwisu";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(211, 108);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(202, 20);
            this.txtPwd.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Hasło";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(211, 82);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(202, 20);
            this.txtUser.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Użytkownik";
            // 
            // txtHost
            // 
            this.txtHost.Location = new System.Drawing.Point(211, 57);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(181, 20);
            this.txtHost.TabIndex = 1;
            // 
            // lbHost
            // 
            this.lbHost.AutoSize = true;
            this.lbHost.Location = new System.Drawing.Point(28, 57);
            this.lbHost.Name = "lbHost";
            this.lbHost.Size = new System.Drawing.Size(31, 13);
            this.lbHost.TabIndex = 1;
            this.lbHost.Text = "Host";
            // 
            // butZapisz
            // 
            this.butZapisz.Image = ((System.Drawing.Image)(resources.GetObject("butZapisz.Image")));
            this.butZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butZapisz.Location = new System.Drawing.Point(300, 185);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new System.Drawing.Size(110, 28);
            this.butZapisz.TabIndex = 8;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtWebSerwis);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cBtypsklepu);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(56, 100);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 85);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybór typu sklepu";
            // 
            // txtWebSerwis
            // 
            this.txtWebSerwis.Location = new System.Drawing.Point(182, 19);
            this.txtWebSerwis.Name = "txtWebSerwis";
            this.txtWebSerwis.ReadOnly = true;
            this.txtWebSerwis.Size = new System.Drawing.Size(310, 20);
            this.txtWebSerwis.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Strona webserwisu";
            // 
            // cBtypsklepu
            // 
            this.cBtypsklepu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBtypsklepu.FormattingEnabled = true;
            this.cBtypsklepu.Location = new System.Drawing.Point(182, 49);
            this.cBtypsklepu.Name = "cBtypsklepu";
            this.cBtypsklepu.Size = new System.Drawing.Size(310, 21);
            this.cBtypsklepu.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Silnik sklepu";
            // 
            // bWInstall
            // 
            this.bWInstall.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWInstall_DoWork);
            this.bWInstall.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWInstall_RunWorkerCompleted);
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(23, 17);
            this.tSSLabel.Text = "OK";
            // 
            // tSPBar
            // 
            this.tSPBar.Name = "tSPBar";
            this.tSPBar.Size = new System.Drawing.Size(100, 16);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPBar,
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 541);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(580, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSLinstaluj
            // 
            this.tSLinstaluj.Image = ((System.Drawing.Image)(resources.GetObject("tSLinstaluj.Image")));
            this.tSLinstaluj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSLinstaluj.Name = "tSLinstaluj";
            this.tSLinstaluj.Size = new System.Drawing.Size(88, 37);
            this.tSLinstaluj.Text = "Instalacja";
            this.tSLinstaluj.Click += new System.EventHandler(this.tSLinstaluj_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSLbaza,
            this.tSLinstaluj});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.MinimumSize = new System.Drawing.Size(0, 40);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(580, 40);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tSLbaza
            // 
            this.tSLbaza.Image = ((System.Drawing.Image)(resources.GetObject("tSLbaza.Image")));
            this.tSLbaza.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tSLbaza.Name = "tSLbaza";
            this.tSLbaza.Size = new System.Drawing.Size(105, 37);
            this.tSLbaza.Text = "Baza danych";
            this.tSLbaza.Click += new System.EventHandler(this.tSLbaza_Click);
            // 
            // butBackupWebserwis
            // 
            this.butBackupWebserwis.Image = ((System.Drawing.Image)(resources.GetObject("butBackupWebserwis.Image")));
            this.butBackupWebserwis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butBackupWebserwis.Location = new System.Drawing.Point(203, 1);
            this.butBackupWebserwis.Name = "butBackupWebserwis";
            this.butBackupWebserwis.Size = new System.Drawing.Size(164, 39);
            this.butBackupWebserwis.TabIndex = 11;
            this.butBackupWebserwis.Text = "Kopia webserwisu";
            this.butBackupWebserwis.UseVisualStyleBackColor = true;
            this.butBackupWebserwis.Click += new System.EventHandler(this.butBackupWebserwis_Click);
            // 
            // butCreateDirectoryWebserwis
            // 
            this.butCreateDirectoryWebserwis.Image = ((System.Drawing.Image)(resources.GetObject("butCreateDirectoryWebserwis.Image")));
            this.butCreateDirectoryWebserwis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butCreateDirectoryWebserwis.Location = new System.Drawing.Point(373, 0);
            this.butCreateDirectoryWebserwis.Name = "butCreateDirectoryWebserwis";
            this.butCreateDirectoryWebserwis.Size = new System.Drawing.Size(211, 39);
            this.butCreateDirectoryWebserwis.TabIndex = 12;
            this.butCreateDirectoryWebserwis.Text = "Stwórz katalog webserwis";
            this.butCreateDirectoryWebserwis.UseVisualStyleBackColor = true;
            this.butCreateDirectoryWebserwis.Click += new System.EventHandler(this.butCreateDirectoryWebserwis_Click);
            // 
            // butCheckWebserwisDbConnection
            // 
            this.butCheckWebserwisDbConnection.Image = ((System.Drawing.Image)(resources.GetObject("butCheckWebserwisDbConnection.Image")));
            this.butCheckWebserwisDbConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butCheckWebserwisDbConnection.Location = new System.Drawing.Point(203, 43);
            this.butCheckWebserwisDbConnection.Name = "butCheckWebserwisDbConnection";
            this.butCheckWebserwisDbConnection.Size = new System.Drawing.Size(377, 39);
            this.butCheckWebserwisDbConnection.TabIndex = 13;
            this.butCheckWebserwisDbConnection.Text = "Sprawdź / napraw konfigurację DB";
            this.butCheckWebserwisDbConnection.UseVisualStyleBackColor = true;
            this.butCheckWebserwisDbConnection.Click += new System.EventHandler(this.butCheckWebserwisDbConnection_Click);
            // 
            // ins_webserwis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(580, 563);
            this.Controls.Add(this.butCheckWebserwisDbConnection);
            this.Controls.Add(this.butCreateDirectoryWebserwis);
            this.Controls.Add(this.butBackupWebserwis);
            this.Controls.Add(this.gbFTP);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ins_webserwis";
            this.Text = "Webserwis - Instalacja";
            this.ThemeName = "Windows8";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ins_webserwis_FormClosed);
            this.Load += new System.EventHandler(this.ins_webserwis_Load);
            this.gbFTP.ResumeLayout(false);
            this.gbFTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBzdjecia)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbFTP;
        private System.Windows.Forms.CheckBox chkPasive;
        private System.Windows.Forms.PictureBox pBzdjecia;
        private System.Windows.Forms.Button butTest;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label lbHost;
        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cBtypsklepu;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its DoWork and RunWorkerCompleted handlers are wired in InitializeComponent, and
        /// tSLinstaluj_Click is the only caller of RunWorkerAsync.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bWInstall;
        private System.Windows.Forms.ToolStripStatusLabel tSSLabel;
        private System.Windows.Forms.ToolStripProgressBar tSPBar;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripLabel tSLinstaluj;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tSLbaza;
        private System.Windows.Forms.TextBox txtWebSerwis;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbTypFTP;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.Windows.Forms.Button butBackupWebserwis;
        private System.Windows.Forms.Button butCreateDirectoryWebserwis;
        private System.Windows.Forms.Button butCheckWebserwisDbConnection;
    }
}
