/*
 * Shows version and database details in a form and lets the user raise the compatibility level of
 * the "emo" database or the ERP database. On Load, several SQL queries fill the labels: the
 * assembly version, the server's @@VERSION text, the webservice install date, the compatibility
 * level and size of both databases, and the ERP version. Load then warns when a database on an
 * Express edition nears a 10 GB size cap. Each successful GetSQLVersion call overwrites the shared
 * result list, so the size check reads the level from whichever database was queried last. Each
 * compatibility button compares a database's level with the one derived from the server's major
 * version and runs ALTER DATABASE only when they differ.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ixraLio.ExtensionMethods;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.OFirmie
{
    public partial class o_wersja : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Set by the caller before the form loads. It is put into the settingsWebservice query, so
        /// a value left at 0 looks up id 0.
        /// </summary>
        private int _idUstawienia;
        /// <summary>
        /// Passed to GetERPVersion to pick the ERP program whose version is shown.
        /// </summary>
        private int _idProgramu;
        public int IdUstawienia { get => _idUstawienia; set => _idUstawienia = value; }
        public int IdProgramu { get => _idProgramu; set => _idProgramu = value; }
        /// <summary>
        /// Shared with GetSQLVersion, which replaces it on each successful query. The Express size
        /// check in Load reads its first entry as the compatibility level.
        /// </summary>
        public List<SQLVersion> result;
        private string _sqlProductEdition;
        /// <summary>
        /// Filled by GetSQLProductEdition. It must be set before SprawdzLimitSqlExpressDlaBazy
        /// runs, because that method reads it.
        /// </summary>
        public string SQLProductEdition { get => _sqlProductEdition; set => _sqlProductEdition = value; }

        public o_wersja()
        {
            // Created before the designer code runs, so Load's FirstOrDefault on it works even
            // when every query fails.
            result = new List<SQLVersion>();
            InitializeComponent();
        }

        private void o_wersja_Load(object sender, EventArgs e)
        {
            // The ERP database name is read once and reused for the level, size and version
            // lookups.
            string erpDatabase = Form1.GetERPDatabase();
            System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Builds a four-part version string from the running assembly, e.g. 2.5.0.0.
            lbWersja.Text = $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
            lbWersjaSQL.Text = GetSQLversion();
            txtMsSQL.Text = GetMsSQLversion();
            lblDataWebserwisInstalacja.Text = GetWebserviceDateInstallation();
            lblDataWebserwisInstalacja.Text = GetWebserviceDateInstallation();
            // When no sys.databases row matches, ?.Name leaves the label text null instead of
            // throwing.
            lblCompLevelTextW2S.Text = GetSQLVersion("emo").FirstOrDefault()?.Name;
            lblCompLevelTextERP.Text = GetSQLVersion(erpDatabase).FirstOrDefault()?.Name;
            // Stores Form1.domena as link data over characters 0 to 39 of the label;
            // linkLabel1_LinkClicked later starts that value.
            linkLabel1.Links.Add(0, 40, Form1.domena);
            string connStr = Form1.GetConnStr(Program.connType);
            txtRozmiarBazyEMO.Text = ixraLio.ExtensionMethods.DatabaseQueryExtensions.GetDatabaseSize("emo", Form1.GetConnStr(Program.connType));
            txtRozmiarBazyWapro.Text = ixraLio.ExtensionMethods.DatabaseQueryExtensions.GetDatabaseSize(erpDatabase, Form1.GetConnStr(Program.connType));
            txtWersjaProgramuERP.Text = ixraLio.ExtensionMethods.DatabaseQueryExtensions.GetERPVersion(erpDatabase, connStr, IdProgramu);
            // Must run before the two checks below, which test the edition. This call has no try
            // block, so a failure here ends Load.
            GetSQLProductEdition();
            // The second argument is the compatibility level (e.g. "150") from result. An empty
            // result gives null, which makes the check throw inside its own catch and show
            // nothing.
            SprawdzLimitSqlExpressDlaBazy(this.SQLProductEdition, result.FirstOrDefault()?.Value.ToString(), "emo", txtRozmiarBazyEMO.Text, true);
            SprawdzLimitSqlExpressDlaBazy(this.SQLProductEdition, result.FirstOrDefault()?.Value.ToString(), Form1.GetERPDatabase(), txtRozmiarBazyWapro.Text, false);
        }

        /// <summary>
        /// Turns a size string into gigabytes. "512 MB" gives 0.5, "9,35 GB" gives 9.35, and text
        /// with no unit is taken as gigabytes. Empty or unparsable text gives 0.
        /// </summary>
        private double ParseSize(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return 0;

            bool isMB = text.Contains("MB");
            text = text.Replace("MB", "").Replace("GB", "").Replace(',', '.').Trim();

            // A decimal comma of the current culture is turned into '.' above, and the invariant
            // culture reads '.' as the decimal separator, e.g. "9,35" and "9.35" give 9.35.
            double.TryParse(text,
                System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture,
                out double value);

            // A megabyte figure is divided by 1024 so that every result is in gigabytes.
            return isMB ? value / 1024.0 : value;
        }

        /// <summary>
        /// Warns about a database that nears the 10 GB cap of an Express edition. It returns with
        /// no message when the size is zero, the edition is not Express or the level is 170 or
        /// higher. Any exception, including a null edition or version, is swallowed.
        /// </summary>
        public void SprawdzLimitSqlExpressDlaBazy(string sqlEdition, string sqlVersion, string nazwaProgramu, string rozmiarBazyText, bool czyBazaProgramu)
        {
            try
            {
                double rozmiarBazy = ParseSize(rozmiarBazyText);
                if (rozmiarBazy <= 0)
                    return;

                if (!sqlEdition.ToLower().Contains("express"))
                    return;

                // sqlVersion is a compatibility level such as "160", so the part before the first
                // '.' is the whole number.
                int rok = int.Parse(sqlVersion.Split('.')[0]);
                if (rok >= 170)
                    return;

                // Percent of the 10 GB cap, e.g. 9.35 GB gives 93.5%, which falls in the 9.2 band
                // and shows a Warning.
                double procent = (rozmiarBazy / 10.0) * 100.0;

                string tekst = "";
                string tytul = "";
                MessageBoxIcon ikona = MessageBoxIcon.Information;

                // The extra line is added only when czyBazaProgramu is true, and only in the two
                // upper bands. Load passes true for "emo" and false for the ERP database.
                string suffix = "";
                if (czyBazaProgramu)
                    suffix = "<br>Plik danych należy odłączyć od silnika baz danych.";

                // Bands are tested from the top down, so each size shows one message at most.
                // Below 8.5 GB tekst stays empty and nothing is shown.
                if (rozmiarBazy >= 9.7)
                {
                    tytul = "Przekroczony limit dla bazy " + nazwaProgramu;
                    ikona = MessageBoxIcon.Error;

                    tekst =
                        "Baza " + nazwaProgramu + " przekroczyła dopuszczalny limit dla wersji SQL Express.<br>" +
                        string.Format("Rozmiar bazy: {0:0.00} GB ({1:0.0}%)", rozmiarBazy, procent) +
                        "<br>Wykorzystaj inną wersję SQL programu" + suffix;
                }
                else if (rozmiarBazy >= 9.2)
                {
                    tytul = "Krytycznie wysokie wykorzystanie limitu bazy " + nazwaProgramu;
                    ikona = MessageBoxIcon.Warning;

                    tekst =
                        "Baza " + nazwaProgramu + " jest na skraju limitu dla wersji SQL Express.<br>" +
                        string.Format("Rozmiar bazy: {0:0.00} GB ({1:0.0}%)", rozmiarBazy, procent) +
                        "<br>Wykorzystaj inną wersję SQL programu" + suffix;
                }
                else if (rozmiarBazy >= 8.5)
                {
                    tytul = "Kończy się limit bazy " + nazwaProgramu;

                    tekst =
                        "Baza " + nazwaProgramu + " zbliża się do limitu dla wersji SQL Express.<br>" +
                        string.Format("Rozmiar bazy: {0:0.00} GB ({1:0.0}%)", rozmiarBazy, procent) +
                        "<br>Zalecane jest wykorzystanie innej wersji SQL programu";
                }

                if (!string.IsNullOrEmpty(tekst))
                {
                    MessageBox.Show(
                        tekst,
                        tytul,
                        MessageBoxButtons.OK,
                        ikona);
                }
            }
            catch
            {
            }
        }

        private string GetMsSQLversion()
        {
            string result = string.Empty;
            try
            {
                // Uses the connection from Form1.GetConnemoDB. A failed connection, or a null
                // scalar that makes ToString throw, ends in the fallback text.
                using (SqlCommand cmd = new SqlCommand("SELECT @@VERSION", Form1.GetConnemoDB()))
                {
                    result = cmd.ExecuteScalar().ToString();
                }
            }
            catch
            {
                result = "Brak połączenia z serwerem MS SQL";
            }
            return result;
        }

        private string GetSQLversion()
        {
            string result = string.Empty;
            try
            {
                // DB_NAME() is the current database of that connection, so this shows that
                // database's compatibility level.
                using (SqlCommand cmd = new SqlCommand("SELECT CompatibilityLevel FROM sys.databases WHERE name = DB_NAME()", Form1.GetConnemoDB()))
                {
                    result = cmd.ExecuteScalar().ToString();
                }
            }
            catch
            {
                result = "Niezgodny z MS SQL";
            }
            return result;
        }

        private void o_wersja_Resize(object sender, EventArgs e)
        {
            // Sets the window back to 415 by 315 pixels each time this handler runs.
            this.Width = 415;
            this.Height = 315;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the link data stored during Load through the shell.
            Process.Start(e.Link.LinkData.ToString());
        }

        private string GetWebserviceDateInstallation()
        {
            string result = string.Empty;
            try
            {
                using (SqlCommand cmd = new SqlCommand($"select installationDate from settingsWebservice where idSettingWebservice = {IdUstawienia}", Form1.GetConnemoDB()))
                {
                    // ExecuteScalar gives null only when no row matches, which shows "BRAK". A
                    // NULL column comes back as DBNull, whose ToString is an empty string.
                    var wynik = cmd.ExecuteScalar();
                    if (wynik != null)
                    {
                        result = wynik.ToString();
                    }
                    else
                    {
                        result = "BRAK";
                    }
                }
            }
            catch
            {
                // Any query or connection failure leaves the label empty rather than "BRAK".
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Runs only after the user answers Yes. It reads the emo level, gets the server's highest
        /// level and changes the level only when the two differ. Afterwards it reads the level
        /// again to refresh the label. Any exception, such as FirstOrDefault returning null on an
        /// empty list, is swallowed with no message.
        /// </summary>
        private void butChangeCompLevelW2S_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Po wykonaniu zmian w bazie danych, formatki mogą działać wadliwie.\n\nZalecane jest ponowne uruchomienie programu.", "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    var sql = new List<SQLVersion>();
                    // This call also replaces the form's result field.
                    sql = GetSQLVersion("emo");
                    int compLevel = GetMaxCompatibilityLevel();
                    if (sql.FirstOrDefault().Value == compLevel)
                    {
                        MessageBox.Show(this, "Poziom zgodności bazy EMO 2.0 jest aktualny.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (SetDatabaseCompatibilityLevel("emo", compLevel))
                    {
                        MessageBox.Show(this, "Poziom zgodności bazy EMO 2.0 został zaktualizowany.", "Sukces", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        sql = GetSQLVersion("emo");
                        lblCompLevelTextW2S.Text = sql.FirstOrDefault().Name;
                    }
                    else
                    {
                        MessageBox.Show(this, "Wystąpił błąd podczas aktualizacji poziomu zgodności.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Same steps as the EMO button, applied to the database named by Form1.GetERPDatabase.
        /// </summary>
        private void butChangeCompLevelERP_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Po wykonaniu zmian w bazie danych, formatki mogą działać wadliwie.\n\nZalecane jest ponowne uruchomienie programu.", "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    var sql = new List<SQLVersion>();

                    string erpDatabase = Form1.GetERPDatabase();
                    sql = GetSQLVersion(erpDatabase);
                    int compLevel = GetMaxCompatibilityLevel();
                    if (sql.FirstOrDefault().Value == compLevel)
                    {
                        MessageBox.Show(this, "Poziom zgodności bazy ERP jest aktualny.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (SetDatabaseCompatibilityLevel(erpDatabase, compLevel))
                    {
                        MessageBox.Show(this, "Poziom zgodności bazy ERP został zaktualizowany.", "Sukces", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        sql = GetSQLVersion(erpDatabase);
                        lblCompLevelTextERP.Text = sql.FirstOrDefault().Name;
                    }
                    else
                    {
                        MessageBox.Show(this, "Wystąpił błąd podczas aktualizacji poziomu zgodności.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                catch (Exception ex)
                {
                }
            }
        }

        public List<SQLVersion> GetSQLVersion(string databaseName)
        {
            var query = "SELECT name,compatibility_level as [value] FROM sys.databases where [name] LIKE @p0;";
            try
            {
                using (var context = new emow2s(Form1.GetConnStr(databaseName, Program.connType)))
                {
                    result = context.Database.SqlQuery<SQLVersion>(query, databaseName).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<SQLVersion>();
            }
            return result;
        }

        public void GetSQLProductEdition()
        {
            using (var context = new emow2s(Form1.GetConnStr("emo", Program.connType)))
            {
                // SERVERPROPERTY('Edition') is read through the emo connection. The Express check
                // only looks for "express" in it.
                this.SQLProductEdition = context.Database.SqlQuery<string>("SELECT SERVERPROPERTY('Edition') AS ProductEdition").FirstOrDefault();
            }
        }

        /// <summary>
        /// Reads the server's ProductVersion, e.g. "15.0.2000.5", and turns it into the highest
        /// compatibility level, here 150.
        /// </summary>
        public int GetMaxCompatibilityLevel()
        {
            string sqlProductVersion;
            using (var context = new emow2s(Form1.GetConnStr("emo", Program.connType)))
            {
                sqlProductVersion = context.Database.SqlQuery<string>("SELECT SERVERPROPERTY('ProductVersion') AS ProductVersion").FirstOrDefault();
            }

            return DetermineCompatibilityLevel(sqlProductVersion);
        }

        /// <summary>
        /// Only the major number before the first '.' is used. A blank version or an unknown major
        /// gives 0. int.Parse throws if that part is not numeric.
        /// </summary>
        private int DetermineCompatibilityLevel(string productVersion)
        {
            if (string.IsNullOrWhiteSpace(productVersion))
                return 0;

            switch (int.Parse(productVersion.Split('.')[0]))
            {
                case 17: return 170; // SQL Server 2025
                case 16: return 160; // SQL Server 2022
                case 15: return 150; // SQL Server 2019
                case 14: return 140; // 2017
                case 13: return 130; // 2016
                case 12: return 120; // 2014
                case 11: return 110; // 2012
                case 10:
                    return 100; // 2008 R2 vs 2008
                case 9: return 90; // SQL 2005
                default: return 0; // nieznane
            }
        }

        private bool SetDatabaseCompatibilityLevel(string databaseName, int compatibilityLevel)
        {
            bool result = false;
            // Brackets quote the database name, and any ']' inside it is doubled, e.g. a]b becomes
            // [a]]b]. The level is placed into the text as an integer.
            var query = $"ALTER DATABASE [{databaseName?.Replace("]", "]]")}] SET COMPATIBILITY_LEVEL = {compatibilityLevel}";
            try
            {
                using (var context = new emow2s(Form1.GetConnStr(databaseName, Program.connType)))
                {
                    // Runs over a connection string built for that same database. Success means
                    // only that no exception was raised.
                    context.Database.ExecuteNonQuery(query);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// Holds one sys.databases row. Name is the database name and Value is its compatibility
        /// level, both filled from the query's name and value columns.
        /// </summary>
        public class SQLVersion
        {
            private string _name;
            private int _value;

            public string Name { get => _name; set => _name = value; }
            public int Value { get => _value; set => _value = value; }
        }
    }
}
